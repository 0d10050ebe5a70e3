/*
 * Checks that matching an inventory item to a kingdom's commodities succeeds only when the kingdom
 * holds exactly one commodity of the item's good. Each test builds a kingdom with a chosen number
 * of gemstone commodities and a gemstone inventory item, then calls MatchToCommodityInKingdom and
 * either expects an ArgumentException or compares the returned good.
 */
namespace BRITEVEX.GOTK.Tests.Caravans.Trading.Inventory
{
    using System;
    using System.Collections.Generic;
    using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
    using BRITEVEX.GOTK.Core.Economies;
    using BRITEVEX.GOTK.Core.Economies.Commodities;
    using BRITEVEX.GOTK.Core.Economies.Goods.Presets;
    using BRITEVEX.GOTK.Core.Kingdoms;
    using BRITEVEX.GOTK.Core.Utilities.DataStructures;
    using NUnit.Framework;

    [TestFixture]
    internal sealed class IInventoryItemExtensionsTests
    {
        /// <summary>
        /// Two entries count as a duplicate match and zero as no match, and both are expected to
        /// throw instead of picking one or returning nothing.
        /// </summary>
        [TestCase(2)]
        [TestCase(0)]
        public void MatchToCommodityInKingdom_InvalidMatchedAmount(
            int commodityCount)
        {
            // arrange
            IKingdom kingdom;
            IInventoryItem item;

            MakeKingdomAndInventoryItem(commodityCount, out kingdom, out item);

            // act + assert
            Assert.Throws<ArgumentException>(
                () => item.MatchToCommodityInKingdom(kingdom));
        }

        [Test]
        public void MatchToCommodityInKingdom_Success()
        {
            // arrange
            IKingdom kingdom;
            IInventoryItem inventoryItem;

            MakeKingdomAndInventoryItem(1, out kingdom, out inventoryItem);

            // act
            var item = inventoryItem.MatchToCommodityInKingdom(kingdom);

            // assert
            Assert.IsTrue(item.Good.Equals(inventoryItem.Good));
        }

        private void MakeKingdomAndInventoryItem(
            int commodityCount,
            out IKingdom kingdom,
            out IInventoryItem inventoryItem)
        {
            // arrange
            ICommodityFactory commodityFactory = new CommodityFactory();
            var commodity = commodityFactory.Create(GoodsPresets.GEMSTONES);

            // Each call of the lambda returns the same commodity instance, so a count of 2 gives
            // two references to one object and a count of 0 gives an empty sequence.
            IEnumerable<ICommodity> commodities =
                EnumerableGeneration.Repeat(() => commodity, commodityCount);

            IEconomy economy = EconomyFactory.Create();

            kingdom = new Kingdom(
                "desc",
                "test",
                commodities,
                null,
                0L);
            inventoryItem = InventoryItemFactoryFactory.Create().Create(GoodsPresets.GEMSTONES);
        }
    }
}
