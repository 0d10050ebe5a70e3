/*
 * Tests the scoundrels-steal event against a hand-built caravan holding two goods, five of each,
 * plus a scoundrels upgrade whose count each test chooses. The helper wires only the trading and
 * upgrading parts and passes null for the food and gold store and the travelling part, so
 * GetOutcome has to run without them. The tests check the event type, that one inventory item
 * gains, that more scoundrels gain more on average, and that the stolen good varies between runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using NUnit.Framework;

using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Caravans.FoodGoldStore;
using BRITEVEX.GOTK.Core.Caravans.Trading;
using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
using BRITEVEX.GOTK.Core.Caravans.Travelling;
using BRITEVEX.GOTK.Core.Caravans.Upgrading;
using BRITEVEX.GOTK.Core.Caravans.Upgrading.LimitedQuantities;
using BRITEVEX.GOTK.Core.Economies;
using BRITEVEX.GOTK.Core.Economies.Goods;
using BRITEVEX.GOTK.Core.Economies.Goods.Presets;
using BRITEVEX.GOTK.Core.Economies.Prices;
using BRITEVEX.GOTK.Core.Events;
using BRITEVEX.GOTK.Core.Events.Implementations.ScoundrelsSteal;
using BRITEVEX.GOTK.Core.Events.Outcomes;
using BRITEVEX.GOTK.Core.Utilities.DataStructures;
using BRITEVEX.GOTK.Core.Utilities.Intervals;
using BRITEVEX.GOTK.Tests.TestMocks;

namespace BRITEVEX.GOTK.Tests.Events.Implementations.ScoundrelsSteal
{
	[TestFixture]
	internal sealed class ScoundrelsStealTests
	{
		/// <summary>
		/// Starting quantity of each inventory item; the success test adds it to the reported
		/// difference.
		/// </summary>
		private const int INITIAL_INVENTORY_ITEM_QUANTITY = 5;

		[Test]
		public void TypeCheck()
		{
			// Built with a null caravan, so reading Type must not need one.
			IEvent sut = new Core.Events.Implementations.ScoundrelsSteal.ScoundrelsSteal(null);
			Assert.AreEqual(EventType.ScoundrelsSteal, sut.Type);
		}

		[Test]
		public void GetOutcome_Success_True()
		{
			IEvent sut = Helper_MakeEvent(10, out ICaravan caravan);
			IOutcome outcome = sut.GetOutcome();
			// Scoundrels steal for the caravan, so the outcome is favourable.
			Assert.AreEqual(Perception.Favourable, outcome.Perception);
			// Exactly one inventory item changes, and its difference is positive, i.e. a gain.
			Assert.AreEqual(1, outcome.InventoryOutcomes.Count());
			IEnumerable<IInventoryOutcome> stolenItems = outcome.InventoryOutcomes.Where(x => x.QuantityDifference > 0);
			Assert.AreEqual(1, stolenItems.Count());
			IInventoryOutcome stolenItem = stolenItems.First();
			// Finds the caravan's own item for the stolen good; its quantity must already equal
			// five plus the difference, so the gain is applied to the caravan, e.g. a difference
			// of 3 leaves 8.
			IInventoryItem oldItem = caravan.Trading.Inventory.Where(
				x => x.Good.Equals(stolenItem.InventoryItem.Good)).First();

			Assert.AreEqual(
				stolenItem.QuantityDifference + INITIAL_INVENTORY_ITEM_QUANTITY,
				oldItem.Quantity.CurrentValue);
		}

		[Test]
		public void GetOutcome_MoreScoundrelsStealMoreOnAverage_True()
		{
			// Sums the gains of 1000 runs with 1 to 5 scoundrels and 1000 runs with 600 to 1500,
			// both ranges inclusive; the large band must gain more than twice the small one.
			int runs = 1000;
			long onlyFew = 0;
			long lotsOf = 0;

			for (int i = 0; i < runs; i++)
			{
				IInterval interval = new BoundaryInclusiveInterval(1, 5);
				onlyFew+= Helper_StealAndReturnItemOutcome(interval.GetRandomWithin()).QuantityDifference;
			}

			for (int i = 0; i < runs; i++)
			{
				IInterval interval = new BoundaryInclusiveInterval(600, 1500);
				lotsOf += Helper_StealAndReturnItemOutcome(interval.GetRandomWithin()).QuantityDifference;
			}

			Assert.Greater(lotsOf, onlyFew * 2);
		}

		[Test]
		public void GetOutcome_DoesntAlwaysStealSameGood()
		{
			// Runs up to 100000 times with 10 scoundrels, passing as soon as a second distinct
			// good is seen and failing if every run stole the same good.
			int runs = 100000;
			HashSet<IGood> goodSet = new HashSet<IGood>();
			for (int i = 0; i < runs; i++)
			{
				IInventoryOutcome item = Helper_StealAndReturnItemOutcome(quantityOfScoundrels: 10);
				goodSet.Add(item.InventoryItem.Good);
				if (goodSet.Count > 1)
				{
					Assert.Pass();
					return;
				}
			}
			Assert.Fail();
		}

		/// <summary>
		/// Builds a fresh event each call, checks the outcome is favourable and returns its first
		/// inventory outcome.
		/// </summary>
		private IInventoryOutcome Helper_StealAndReturnItemOutcome(int quantityOfScoundrels)
		{
			IEvent sut = Helper_MakeEvent(quantityOfScoundrels, out _);
			IOutcome outcome = sut.GetOutcome();
			Assert.AreEqual(Perception.Favourable, outcome.Perception);
			IInventoryOutcome stolenItem = outcome.InventoryOutcomes.First();
			return stolenItem;
		}

		private IEvent Helper_MakeEvent(int quantityOfScoundrels, out ICaravan caravan)
		{
			// Both goods get price bounds 100 to 10000 from the mock, whose modification members
			// throw, so the event must not modify price bounds.
			IGood gemstones = new Good(
				MaterialsPresets.GEMSTONES, new ModifiablePriceBoundariesMock(100, 10000));
			IGood opium = new Good(
				MaterialsPresets.OPIUM, new ModifiablePriceBoundariesMock(100, 10000));
			IInventoryItem item1 = new InventoryItem(gemstones, new Quantity(INITIAL_INVENTORY_ITEM_QUANTITY), 1);
			IInventoryItem item2 = new InventoryItem(opium, new Quantity(INITIAL_INVENTORY_ITEM_QUANTITY), 1);
			IEnumerable<IInventoryItem> inventory = new[] { item1, item2 };
			// The economy only knows the two goods; its commodity factory is null, so nothing in
			// these tests creates commodities.
			IEconomy economy = new Economy(inventory.Select(x => x.Good), commodityFactory: null);

			ITradingCaravan tradingCaravan = new TradingCaravan(foodGoldStore: null, inventory: inventory);
			// Current value and limit are both the scoundrel count, so the upgrade is full at
			// exactly that many.
			IUpgrade upgrade1 = new Upgrade(
				id: 1,
				type: UpgradeType.Scoundrels,
				pricePer: 1,
				quantity: new LimitedQuantity(quantityOfScoundrels, quantityOfScoundrels),
				name: string.Empty,
				description: string.Empty);
			IUpgradingCaravan upgradingCaravan = new UpgradingCaravan(
				foodGoldStore: null,
				upgrades: new[] { upgrade1 });
			caravan = new Caravan(
				foodGoldStore: null,
				travellingCaravan: null,
				tradingCaravan,
				upgradingCaravan);
			IEvent sut = new Core.Events.Implementations.ScoundrelsSteal.ScoundrelsSteal(caravan);
			return sut;
		}
	}
}
