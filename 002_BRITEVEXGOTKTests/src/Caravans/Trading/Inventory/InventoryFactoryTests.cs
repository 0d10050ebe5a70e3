/*
 * Checks that one inventory item factory gives consecutive Ids: it makes ten thousand gemstone
 * items in a row, then compares each neighbouring pair.
 */
using System.Collections.Generic;

using NUnit.Framework;

using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
using BRITEVEX.GOTK.Core.Economies.Goods.Presets;

namespace BRITEVEX.GOTK.Tests.Caravans.Trading.Inventory
{
	[TestFixture]
	internal sealed class InventoryFactoryTests
	{
		[Test]
		public void Create_MakesSequentialIds()
		{
			int iterations = 10000;
			IInventoryItemFactory inventoryItemFactory = InventoryItemFactoryFactory.Create();
			List<IInventoryItem> inventoryItems = new List<IInventoryItem>();
			for (int i = 0; i < iterations; i++)
			{
				inventoryItems.Add(inventoryItemFactory.Create(GoodsPresets.GEMSTONES));
			}

			// The loop stops one short so that i + 1 stays in range; each later Id must be exactly
			// one more than the earlier one.
			for (int i = 0; i < iterations - 1; i++)
			{
				Assert.AreEqual(inventoryItems[i].Id + 1, inventoryItems[i + 1].Id);
			}
		}
	}
}
