/*
 * Exercises TradingCaravan's Sell and Buy against a FoodGoldStore and a set of InventoryItems. The
 * tests cover rejected amounts, goods with no matching inventory item or with several,
 * non-positive prices and successful trades. Each test builds its own store, inventory and
 * caravan, and takes its commodities either from the factory rebuilt in SetUp or from a Commodity
 * constructed directly. Success tests read the price (and, for buying, the commodity's quantity)
 * before the trade, then compare the inventory, the store's gold and the commodity's quantity
 * after it. Failure tests check that an ArgumentException is thrown, and for matching errors also
 * check part of its message.
 */
using System;
using System.Linq;
using NUnit.Framework;
using BRITEVEX.GOTK.Core.Caravans.FoodGoldStore;
using BRITEVEX.GOTK.Core.Caravans.Trading;
using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
using BRITEVEX.GOTK.Core.Economies.Commodities;
using BRITEVEX.GOTK.Core.Economies.Goods;
using BRITEVEX.GOTK.Core.Economies.Goods.Presets;
using BRITEVEX.GOTK.Core.Economies.Prices;
using BRITEVEX.GOTK.Core.Utilities.Intervals;
using BRITEVEX.GOTK.Tests.Economies.Commodities;

namespace BRITEVEX.GOTK.Tests.Caravans.Trading
{
    [TestFixture]
    internal sealed class TradingCaravanTests
    {
        /// <summary>
        /// Used by tests that need a commodity of a given goods type; SetUp replaces it before
        /// every test, so no test sees a factory that another test has used.
        /// </summary>
        ICommodityFactory m_commodityFactory;

        /// <summary>
        /// Zero and a negative number both count as invalid amounts; the caravan's only item and
        /// the commodity are both gemstones, so the goods do match and the amount is what is under
        /// test.
        /// </summary>
        [TestCase(0)]
        [TestCase(-1)]
        public void Sell_InvalidAmount_Failure(
            int amount)
        {
            IFoodGoldStore foodGoldStore = new BRITEVEX.GOTK.Core.Caravans.FoodGoldStore.FoodGoldStore(0, 100, 2);

            var inventoryItem = new InventoryItem(
                GoodsPresets.GEMSTONES, new Quantity(), 0);

            ITradingCaravan caravan = new TradingCaravan(
                foodGoldStore, new[] { inventoryItem });

            ICommodity commodity = m_commodityFactory
                .Create(GoodsPresets.GEMSTONES);

            Assert.Throws<ArgumentException>(() =>
                caravan.Sell(
                    commodity,
                    amount));
        }

        [Test]
        public void Sell_NoSuchInventoryItem_Failure()
        {
            IFoodGoldStore foodGoldStore = new BRITEVEX.GOTK.Core.Caravans.FoodGoldStore.FoodGoldStore(0, 100, 2);

            var inventoryItem = new InventoryItem(
                GoodsPresets.GEMSTONES, new Quantity(), 0);

            ITradingCaravan caravan = new TradingCaravan(
                foodGoldStore, new[] { inventoryItem });

            // Opium against an inventory that holds only gemstones gives no match, and the message
            // check tells this failure apart from the other ArgumentExceptions that Sell throws.
            ICommodity commodity = m_commodityFactory
                .Create(GoodsPresets.OPIUM);

            ArgumentException exception = Assert.Throws<ArgumentException>(() =>
                caravan.Sell(
                    commodity,
                    1));

            Assert.IsTrue(exception.Message.Contains(
                "No inventory matches"));
        }

        [Test]
        public void Sell_TooManyInventoryMatches_Failure()
        {
            IFoodGoldStore foodGoldStore = new BRITEVEX.GOTK.Core.Caravans.FoodGoldStore.FoodGoldStore(0, 100, 2);

            var inventoryItem = new InventoryItem(
                GoodsPresets.GEMSTONES, new Quantity(), 0);

            // Two items of the same goods that differ only in their last constructor argument make
            // the lookup ambiguous, so Sell must refuse rather than pick one of them.
            var differentIDInventoryItem = new InventoryItem(
                GoodsPresets.GEMSTONES, new Quantity(), 1);

            ITradingCaravan caravan = new TradingCaravan(
                foodGoldStore,
                new[] { inventoryItem, differentIDInventoryItem });

            ICommodity commodity = m_commodityFactory
                .Create(GoodsPresets.GEMSTONES);

            ArgumentException exception = Assert.Throws<ArgumentException>(() =>
                caravan.Sell(
                    commodity,
                    1));

            Assert.IsTrue(exception.Message.Contains(
                "Too many"));
        }

        /// <summary>
        /// The cases sell one unit, all the units, or all but one of the goods held; for example,
        /// (99, 100) leaves 1 in stock and adds 99 times the price to the 251 gold.
        /// </summary>
        [TestCase(1, 1)]
        [TestCase(99, 100)]
        [TestCase(1, 2)]
        [TestCase(100, 100)]
        [TestCase(1, 100)]
        public void Sell_Success(
            int amountToSell,
            int initialInventoryQuantity)
        {
            // Built directly rather than through the factory so that its goods match the opium
            // inventory item; the test then uses whatever price PriceFactory gives opium.
            ICommodity commodity = new Commodity(
                GoodsPresets.OPIUM,
                PriceFactory.Create(GoodsPresets.OPIUM),
                new CommodityQuantity(
                    new SingleValueInterval(0),
                    new SingleValueInterval(0),
                    new SingleValueInterval(0),
                    new SingleValueInterval(0)),
                0);

            int initialGold = 251;

            IFoodGoldStore foodGoldStore = new BRITEVEX.GOTK.Core.Caravans.FoodGoldStore.FoodGoldStore(0, initialGold, 2);

            var inventoryItem = new InventoryItem(
                GoodsPresets.OPIUM,
                new Quantity(initialInventoryQuantity),
                0);

            ITradingCaravan caravan = new TradingCaravan(
                foodGoldStore, new[] { inventoryItem });

            // Read before the trade so that the expected gold uses the price the sale was made at,
            // even if Sell changes the commodity's price.
            int commodityPrice = commodity.Price.CurrentValue;

            caravan.Sell(
                commodity, amountToSell);

            // The caravan was given exactly one item, so First returns the opium item that was
            // sold from.
            IInventoryItem inventoryItemAfterSell = caravan.Inventory.First();

            Assert.AreEqual(
                initialInventoryQuantity - amountToSell,
                inventoryItemAfterSell.Quantity.CurrentValue);

            // Gold grows by the amount times the unit price; for example, the (1, 1) case expects
            // 251 + 1 * price.
            Assert.AreEqual(
                initialGold + (amountToSell * commodityPrice),
                foodGoldStore.Gold);
        }

        [Test]
        public void Sell_MoreThanHeld_Failure()
        {
            // Selling 3 of the 2 held must throw and leave both the goods and the gold as they were.
            IFoodGoldStore foodGoldStore = new BRITEVEX.GOTK.Core.Caravans.FoodGoldStore.FoodGoldStore(0, 100, 2);

            ITradingCaravan caravan = new TradingCaravan(
                foodGoldStore, new[] { new InventoryItem(GoodsPresets.GEMSTONES, new Quantity(2), 0) });

            Assert.Throws<ArgumentException>(() =>
                caravan.Sell(m_commodityFactory.Create(GoodsPresets.GEMSTONES), 3));

            // Checking both values catches a Sell that changes the goods or the gold before
            // finding that the request can't be met.
            Assert.AreEqual(2, caravan.Inventory.First().Quantity.CurrentValue);
            Assert.AreEqual(100, foodGoldStore.Gold);
        }

        [Test]
        public void Sell_CommodityPriceIsNotPositive_Failure()
        {
            // Built by a test helper for gemstones; the caravan below holds ten gemstones and
            // 10000 gold, so stock and funds are plentiful and the price is the condition under
            // test.
            ICommodity zeroPricedCommodity = ZeroPricedCommodityCreator
                .Create(MaterialType.Gemstones);

            ITradingCaravan caravan = new TradingCaravan(
                new BRITEVEX.GOTK.Core.Caravans.FoodGoldStore.FoodGoldStore(0, 10000, 2),
                new[] {
                    new InventoryItem(
                        GoodsPresets.GEMSTONES,
                        new Quantity(10),
                        0) });

            Assert.Throws<ArgumentException>(() =>
                caravan.Sell(zeroPricedCommodity, 1));
        }

        [SetUp]
        public void SetUp()
        {
            // NUnit runs this before each test, so every test gets a fresh factory.
            m_commodityFactory = CommodityFactoryFactory.Create();
        }

        /// <summary>
        /// Uses the same invalid amounts as the Sell case; the 100 gold and the matching gemstones
        /// item leave the amount as the only condition under test.
        /// </summary>
        [TestCase(0)]
        [TestCase(-1)]
        public void Buy_InvalidAmount_Failure(
            int amount)
        {
            IFoodGoldStore foodGoldStore = new BRITEVEX.GOTK.Core.Caravans.FoodGoldStore.FoodGoldStore(0, 100, 2);

            var inventoryItem = new InventoryItem(
                GoodsPresets.GEMSTONES, new Quantity(), 0);

            ITradingCaravan caravan = new TradingCaravan(
                foodGoldStore, new[] { inventoryItem });

            ICommodity commodity = m_commodityFactory
                .Create(GoodsPresets.GEMSTONES);

            Assert.Throws<ArgumentException>(() =>
                caravan.Buy(
                    commodity,
                    amount));
        }

        [Test]
        public void Buy_NoSuchInventoryItem_Failure()
        {
            IFoodGoldStore foodGoldStore = new BRITEVEX.GOTK.Core.Caravans.FoodGoldStore.FoodGoldStore(0, 100, 2);

            var inventoryItem = new InventoryItem(
                GoodsPresets.GEMSTONES, new Quantity(), 0);

            ITradingCaravan caravan = new TradingCaravan(
                foodGoldStore, new[] { inventoryItem });

            // Buy uses the same matching rule as Sell, so opium finds nothing in an inventory of
            // gemstones.
            ICommodity commodity = m_commodityFactory
                .Create(GoodsPresets.OPIUM);

            ArgumentException exception = Assert.Throws<ArgumentException>(() =>
                caravan.Buy(
                    commodity,
                    1));

            Assert.IsTrue(exception.Message.Contains(
                "No inventory matches"));
        }

        [Test]
        public void Buy_TooManyInventoryMatches_Failure()
        {
            IFoodGoldStore foodGoldStore = new BRITEVEX.GOTK.Core.Caravans.FoodGoldStore.FoodGoldStore(0, 100, 2);

            var inventoryItem = new InventoryItem(
                GoodsPresets.GEMSTONES, new Quantity(), 0);

            // As with Sell, two gemstones items make the match ambiguous, and Buy must reject it
            // with a "Too many" message.
            var differentIDInventoryItem = new InventoryItem(
                GoodsPresets.GEMSTONES, new Quantity(), 1);

            ITradingCaravan caravan = new TradingCaravan(
                foodGoldStore,
                new[] { inventoryItem, differentIDInventoryItem });

            ICommodity commodity = m_commodityFactory
                .Create(GoodsPresets.GEMSTONES);

            ArgumentException exception = Assert.Throws<ArgumentException>(() =>
                caravan.Buy(
                    commodity,
                    1));

            Assert.IsTrue(exception.Message.Contains(
                "Too many"));
        }

        /// <summary>
        /// The cases range from buying the whole stock, (100, 100), which spends all the gold, down
        /// to buying one unit from a stock of one.
        /// </summary>
        [TestCase(100, 100)]
        [TestCase(99, 100)]
        [TestCase(1, 100)]
        [TestCase(1, 2)]
        [TestCase(1, 1)]
        public void Buy_Success(
            int amountToBuy,
            int initialCommodityQuantity)
        {
            // The commodity's first and third quantity intervals are set to the stock size, and
            // the test expects its current quantity to fall by the amount bought.
            ICommodity commodity = new Commodity(
                GoodsPresets.OPIUM,
                PriceFactory.Create(GoodsPresets.OPIUM),
                new CommodityQuantity(
                    new SingleValueInterval(initialCommodityQuantity),
                    new SingleValueInterval(0),
                    new SingleValueInterval(initialCommodityQuantity),
                    new SingleValueInterval(0)),
                0);

            // Gives exactly enough gold to buy the commodity's whole stock, so every case can pay;
            // for example, with stock 100 and price p the gold is 100p, and buying 99 leaves p.
            int initialGold = commodity.Price.CurrentValue * initialCommodityQuantity;

            IFoodGoldStore foodGoldStore = new BRITEVEX.GOTK.Core.Caravans.FoodGoldStore.FoodGoldStore(0, initialGold, 2);

            // The inventory starts from new Quantity(), and the assertion below expects it to end
            // at exactly amountToBuy, so the test relies on that default being zero.
            var inventoryItem = new InventoryItem(
                GoodsPresets.OPIUM,
                new Quantity(),
                0);

            ITradingCaravan caravan = new TradingCaravan(
                foodGoldStore, new[] { inventoryItem });

            // Both values are captured before Buy, which is expected to change the commodity's
            // quantity.
            int initialCommodityQuantityValue = commodity.Quantity.CurrentValue;
            int commodityPrice = commodity.Price.CurrentValue;

            caravan.Buy(
                commodity, amountToBuy);

            // This is the only item, which should now hold the opium just bought.
            IInventoryItem inventoryItemAfterSell = caravan.Inventory.First();

            Assert.AreEqual(
                amountToBuy,
                inventoryItemAfterSell.Quantity.CurrentValue);

            Assert.AreEqual(
                initialGold - (amountToBuy * commodityPrice),
                foodGoldStore.Gold);

            // Buying moves goods out of the commodity and into the inventory, so the commodity
            // falls by the same amount the inventory gained.
            Assert.AreEqual(
                initialCommodityQuantityValue - amountToBuy,
                commodity.Quantity.CurrentValue);
        }

        [Test]
        public void Buy_CommodityPriceIsNotPositive_Failure()
        {
            // Uses the same zero-priced gemstones as the Sell case; with 10000 gold and a matching
            // empty item, the price is the condition under test.
            ICommodity zeroPricedCommodity = ZeroPricedCommodityCreator
                .Create(MaterialType.Gemstones);

            ITradingCaravan caravan = new TradingCaravan(
                new BRITEVEX.GOTK.Core.Caravans.FoodGoldStore.FoodGoldStore(0, 10000, 2),
                new[] {
                    new InventoryItem(
                        GoodsPresets.GEMSTONES,
                        new Quantity(),
                        0) });

            Assert.Throws<ArgumentException>(() =>
                caravan.Buy(zeroPricedCommodity, 1));
        }
    }
}
