/*
 * Exercises BanditAmbush on small hand-built caravans: it must report its type, take from the item
 * with the highest minimum total value, leave a stock of one unit untouched, and take less when
 * SteelLocks are fitted. Each test wraps an inventory in a TradingCaravan and an upgrade list in
 * an UpgradingCaravan inside a Caravan, calls GetOutcome once, then checks both the outcome and
 * the caravan's live inventory.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Caravans.FoodGoldStore;
using BRITEVEX.GOTK.Core.Caravans.Trading;
using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
using BRITEVEX.GOTK.Core.Caravans.Upgrading;
using BRITEVEX.GOTK.Core.Caravans.Upgrading.LimitedQuantities;
using BRITEVEX.GOTK.Core.Economies;
using BRITEVEX.GOTK.Core.Economies.Goods;
using BRITEVEX.GOTK.Core.Economies.Goods.Presets;
using BRITEVEX.GOTK.Core.Economies.Prices;
using BRITEVEX.GOTK.Core.Events;
using BRITEVEX.GOTK.Core.Events.Outcomes;
using BRITEVEX.GOTK.Core.Events.Implementations.BanditAmbush;
using BRITEVEX.GOTK.Tests.TestMocks;

namespace BRITEVEX.GOTK.Tests.Events.Implementations.BanditAmbush
{
    [TestFixture]
    internal sealed class BanditAmbushTests
    {
        [Test]
        public void TypeCheck()
        {
            // A null caravan is enough here because only Type is read and GetOutcome is never
            // called.
            IEvent actual = new Core.Events.Implementations.BanditAmbush.BanditAmbush(null);

            Assert.AreEqual(EventType.BanditAmbush, actual.Type);
        }

        [Test]
        public void GetOutcome_RobMostValuableInventoryItem_True()
        {
            // Item 2's mock price bounds are a thousand times item 1's, so even with a tenth of
            // the quantity it has the greater minimum total value, which the assertion below
            // confirms before the event runs.
            var inventoryItem1Good = new Good(MaterialsPresets.GEMSTONES, new ModifiablePriceBoundariesMock(100, 10000));
            IInventoryItem inventoryItem1 = new InventoryItem(inventoryItem1Good, new Quantity(1000), 1);
            var inventoryItem2Good = new Good(MaterialsPresets.OPIUM, new ModifiablePriceBoundariesMock(100000, 10000000));
            const int inventoryItem2Quantity = 100;
            IInventoryItem inventoryItem2 = new InventoryItem(inventoryItem2Good, new Quantity(inventoryItem2Quantity), 2);
            Assert.Greater(inventoryItem2.GetMinimumTotalValue(), inventoryItem1.GetMinimumTotalValue());

            var initialInventory = new[] { inventoryItem1, inventoryItem2 };
            var economy = new Economy(initialInventory.Select(x => x.Good), null);
            var trading = new TradingCaravan(null, initialInventory);
            var upgradingCaravan = new UpgradingCaravan(null, new IUpgrade[0]);
            ICaravan caravan = new Caravan(null, null, trading, upgradingCaravan);
            IEvent sut = new Core.Events.Implementations.BanditAmbush.BanditAmbush(caravan);

            var actual = sut.GetOutcome();

            // Only the first inventory outcome is read; it must be a loss on item 2 and match the
            // quantity the item now holds, so the theft is applied to the caravan, not only
            // reported.
            var expectedInventoryItem = actual.InventoryOutcomes.First().InventoryItem;
            var actualQuantityDifference = actual.InventoryOutcomes.First().QuantityDifference;
            Assert.IsTrue(actualQuantityDifference < 0);
            Assert.IsTrue(expectedInventoryItem.Equals(inventoryItem2));
            // Example: if 30 were stolen, QuantityDifference is -30 and the item must now hold 100
            // + (-30) = 70.
            Assert.AreEqual(inventoryItem2Quantity + actualQuantityDifference, expectedInventoryItem.Quantity.CurrentValue);
            Assert.AreEqual(Perception.Adverse, actual.Perception);
        }


        [Test]
        public void GetOutcome_NotEnoughToSteal()
        {
            const int InitialQuantityOfFirstInventoryItem = 1;
            ICaravan caravan;
            // With a single gemstone in stock, the asserts expect a neutral outcome, no inventory
            // change and the unit still in place.
            var sut = Helper_MakeEvent(InitialQuantityOfFirstInventoryItem, new IUpgrade[0], out caravan);

            var actual = sut.GetOutcome();

            Assert.AreEqual(Perception.Neutral, actual.Perception);
            Assert.IsTrue(actual.InventoryOutcomes.Count() == 0);
            Assert.AreEqual(InitialQuantityOfFirstInventoryItem, caravan.Trading.Inventory.First().Quantity.CurrentValue);
        }

        [Test]
        public void GetOutcome_SteelLocksReduceAmountStolen()
        {
            ICaravan tmp;
            // Both events start from 1000 gemstones and differ only in the upgrade list, so the
            // comparison isolates the effect of the locks.
            var event1 = Helper_MakeEvent(1000, new IUpgrade[0], out tmp);
            var outcome1 = event1.GetOutcome();

            var steelLocks = new Upgrade(
                1,
                UpgradeType.SteelLocks,
                1,
                new LimitedQuantity(1, 20),
                string.Empty,
                string.Empty);

            var event2 = Helper_MakeEvent(1000, new[] { steelLocks }, out tmp);
            var outcome2 = event2.GetOutcome();

            var quantityDifference1 = outcome1.InventoryOutcomes.First().QuantityDifference;
            var quantityDifference2 = outcome2.InventoryOutcomes.First().QuantityDifference;
            // Differences are negative, so the larger one is the smaller loss; for example, -50
            // without locks and -30 with them passes.
            Assert.IsTrue(quantityDifference1 < quantityDifference2);
        }

        /// <summary>
        /// Builds a caravan holding only gemstones in the given quantity and with the given
        /// upgrades, returning the caravan through the out parameter so callers can read its
        /// inventory after GetOutcome.
        /// </summary>
        private IEvent Helper_MakeEvent(
            int quantityOfFirstInventoryItem,
            IEnumerable<IUpgrade> upgrades,
            out ICaravan caravan)
        {
            var inventoryItem1Good = new Good(MaterialsPresets.GEMSTONES, new ModifiablePriceBoundariesMock(100, 10000));
            IInventoryItem inventoryItem1 = new InventoryItem(inventoryItem1Good, new Quantity(quantityOfFirstInventoryItem), 1);
            var initialInventory = new[] { inventoryItem1 };
            var economy = new Economy(initialInventory.Select(x => x.Good), null);
            var trading = new TradingCaravan(null, initialInventory);
            var upgradingCaravan = new UpgradingCaravan(null, upgrades);
            caravan = new Caravan(null, null, trading, upgradingCaravan);

            IEvent sut = new Core.Events.Implementations.BanditAmbush.BanditAmbush(caravan);
            return sut;
        }
    }
}
