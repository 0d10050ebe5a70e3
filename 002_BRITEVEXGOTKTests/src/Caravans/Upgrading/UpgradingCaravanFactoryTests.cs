/*
 * Checks that one upgrading caravan factory hands out upgrade ids that rise by exactly one across
 * all the caravans it creates.
 */
using NUnit.Framework;
using BRITEVEX.GOTK.Core.Caravans.FoodGoldStore;
using BRITEVEX.GOTK.Core.Caravans.Upgrading;
using System.Collections.Generic;

namespace BRITEVEX.GOTK.Tests.Caravans.Upgrading
{
	[TestFixture]
	internal sealed class UpgradingCaravanFactoryTests
	{
		#region Methods

		[Test]
		public void Create_MakesSequentialIds()
		{
			var tests				= new int[] { 10000 };
			var caravanFactory		= UpgradingCaravanFactoryFactory.Create();

			foreach (var t in tests)
			{
				var upgrades = new List<IUpgrade>();

				for (int i = 0; i < t; ++i)
				{
					var caravan	= caravanFactory.Create(FoodGoldStoreFactory.Create(100000, 100000));
					upgrades.AddRange(caravan.Upgrades);
				}

				// Upgrades are gathered in creation order, so if one caravan's last id is 41, the
				// next caravan's first id must be 42.
				for (int i = 0; i < upgrades.Count - 1; ++i)
				{
					Assert.AreEqual(upgrades[i].Id + 1, upgrades[i + 1].Id);
				}
			}
		}
		#endregion
	}
}
