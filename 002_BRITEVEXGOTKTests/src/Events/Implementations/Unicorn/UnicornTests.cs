/*
 * Tests the Unicorn event on a caravan whose only stock is seven gemstones and whose food/gold
 * store starts with a known gold amount. GetOutcome must be favourable and report exactly one
 * inventory change and a positive gold change. Both changes must already show in the caravan when
 * the outcome returns. The same FoodGoldStore instance is given to the TradingCaravan and to the
 * Caravan, so the gold read through caravan.FoodGoldStore comes from the store the trading part
 * also holds.
 */
using System.Linq;
using NUnit.Framework;
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Caravans.FoodGoldStore;
using BRITEVEX.GOTK.Core.Caravans.Trading;
using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
using BRITEVEX.GOTK.Core.Caravans.Travelling;
using BRITEVEX.GOTK.Core.Caravans.Upgrading;
using BRITEVEX.GOTK.Core.Economies;
using BRITEVEX.GOTK.Core.Economies.Goods;
using BRITEVEX.GOTK.Core.Economies.Goods.Presets;
using BRITEVEX.GOTK.Core.Events;
using BRITEVEX.GOTK.Core.Events.Outcomes;
using BRITEVEX.GOTK.Core.Events.Implementations.Unicorn;

namespace BRITEVEX.GOTK.Tests.Events.Implementations.Unicorn
{
    [TestFixture]
    internal sealed class UnicornTests
    {
        private const int INITIAL_GEMSTONES_INVENTORY_QUANTITY = 7;
        private const int INITIAL_GOLD = 1337;

        [Test]
        public void TypeCheck()
        {
            IEvent actual = new Core.Events.Implementations.Unicorn.Unicorn(null);

            Assert.AreEqual(EventType.Unicorn, actual.Type);
        }

        [Test]
        public void GetOutcome_Success()
        {
            ICaravan caravan;
            var sut = Helper_MakeEvent(out caravan);

            var actual = sut.GetOutcome();

            Assert.AreEqual(Perception.Favourable, actual.Perception);

            Assert.IsTrue(actual.InventoryOutcomes.Count() == 1);

            var inventoryOutcome = actual.InventoryOutcomes.First();
            var quantityDifference = inventoryOutcome.QuantityDifference;
            // Applies the reported difference to the starting stock; for example, a difference of
            // +3 means the caravan must now hold 10 gemstones.
            Assert.AreEqual(quantityDifference + INITIAL_GEMSTONES_INVENTORY_QUANTITY, caravan.Trading.Inventory.First().Quantity.CurrentValue);

            Assert.IsTrue(actual.FoodGoldOutcome.GoldDifference > 0);
            // The same check for gold: a +100 difference requires the store to read 1337 + 100 =
            // 1437.
            Assert.AreEqual(actual.FoodGoldOutcome.GoldDifference + INITIAL_GOLD, caravan.FoodGoldStore.Gold);
        }

        private IEvent Helper_MakeEvent(out ICaravan caravan)
        {
            var foodGoldStore = new FoodGoldStore(0, INITIAL_GOLD, 0d);

            IInventoryItem initialInventoryItem = new InventoryItem(GoodsPresets.GEMSTONES, new Quantity(INITIAL_GEMSTONES_INVENTORY_QUANTITY), 1);
            var initialInventory = new[] { initialInventoryItem };
            var economy = new Economy(initialInventory.Select(x => x.Good), null);

            var trading = new TradingCaravan(foodGoldStore, initialInventory);
            caravan = new Caravan(foodGoldStore, null, trading, null);

            IEvent sut = new Core.Events.Implementations.Unicorn.Unicorn(caravan);
            return sut;
        }
    }
}
