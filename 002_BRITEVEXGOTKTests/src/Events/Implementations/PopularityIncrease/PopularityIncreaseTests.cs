/*
 * These tests check the PopularityIncrease event: its reported type, that repeated outcomes over a
 * two-good economy name each good at least once, and that repeated events raise prices of existing
 * commodities. Outcomes are checked by their Description text and Perception, not by a list of
 * changes.
 */
namespace BRITEVEX.GOTK.Tests.Events.Implementations.PopularityIncrease {
    using NUnit.Framework;
    using BRITEVEX.GOTK.Core.Economies;
    using BRITEVEX.GOTK.Core.Economies.Commodities;
    using BRITEVEX.GOTK.Core.Economies.Goods;
    using BRITEVEX.GOTK.Core.Economies.Goods.Presets;
    using BRITEVEX.GOTK.Core.Events;
    using BRITEVEX.GOTK.Core.Events.Implementations.PopularityIncrease;
    using BRITEVEX.GOTK.Core.Events.Outcomes;

    [TestFixture]
    sealed class PopularityIncreaseTests {
        [Test]
        public void TypeCheck() {
            // A null economy is enough here because only the Type property is read.
            IEvent e = new PopularityIncrease(null);
            Assert.AreEqual(EventType.PopularityIncrease, e.Type);
        }

        [Test]
        public void GetOutcome_ImpactsDifferentGoods_True() {
            IEconomy economy = new Economy(
                goods: new IGood[] { GoodsPresets.GEMSTONES, GoodsPresets.OPIUM },
                commodityFactory: null);

            // The loop ends early with Assert.Pass once both goods have been named. Assert.Fail is
            // reached only if all 100000 attempts pass without that happening.
            int attempts = 100000;
            bool gotGemstones = false;
            bool gotOpium = false;
            for (int i = 0; i < attempts; i++) {
                IEvent e = new PopularityIncrease(economy);

                IOutcome outcome = e.GetOutcome();
                Assert.AreEqual(Perception.Neutral, outcome.Perception);
                string description = outcome.Description;
                // The outcome must report no changes, even though the last test expects these
                // events to move prices.
                Assert.IsTrue(!outcome.HasAnyChanges());

                // Leaving off the first letter lets the match hold whether the name is written
                // with a capital or not.
                if (description.Contains("emstones")) {
                    gotGemstones = true;
                }

                if (description.Contains("pium")) {
                    gotOpium = true;
                }

                if (gotGemstones && gotOpium) {
                    Assert.Pass();
                    return;
                }
            }

            Assert.Fail();
        }

        [Test]
        public void GetOutcome_CommodityPricesAreIncreased_True() {
            IGood gemstones = GoodsPresets.GEMSTONES;
            IEconomy economy = new Economy(
                goods: new[] { gemstones },
                commodityFactory: CommodityFactoryFactory.Create());
            ICommodity firstCommodity = economy.CreateCommodity(gemstones);
            // Both commodities come from the same good, and each high bound is read before any
            // event runs. After 100 events, each current price must be above its earlier high
            // bound, so the effect has to reach commodities that already exist.
            int firstHighBoundBefore = firstCommodity.Price.PriceBoundaries.HighBound;
            ICommodity secondCommodity = economy.CreateCommodity(gemstones);
            int secondHighBoundBefore = secondCommodity.Price.PriceBoundaries.HighBound;

            int attempts = 100;
            for (int i = 0; i < attempts; i++) {
                IEvent e = new PopularityIncrease(economy);

                IOutcome outcome = e.GetOutcome();
            }

            Assert.Greater(firstCommodity.Price.CurrentValue, firstHighBoundBefore);
            Assert.Greater(secondCommodity.Price.CurrentValue, secondHighBoundBefore);
        }
    }
}
