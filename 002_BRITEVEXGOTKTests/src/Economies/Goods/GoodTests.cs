/*
 * Checks how goods compare and how shifting a good's popularity moves the prices that depend on
 * it. The equality tests show that a good is identified by its material and not by its price
 * boundaries. The popularity tests call ChangePopularity repeatedly and then read prices created
 * before the loop. They expect a price to see later changes to the boundaries it was built from,
 * and commodities of one good in one economy to move together. Neither a different good nor the
 * same material in another economy may be affected.
 */
namespace BRITEVEX.GOTK.Tests.Economies.Goods
{
    using System.Linq;
    using BRITEVEX.GOTK.Core.Economies;
    using BRITEVEX.GOTK.Core.Economies.Commodities;
    using BRITEVEX.GOTK.Core.Economies.Goods;
    using BRITEVEX.GOTK.Core.Economies.Goods.Presets;
    using BRITEVEX.GOTK.Core.Economies.Prices;
    using BRITEVEX.GOTK.Core.Utilities.Intervals;
    using NUnit.Framework;

    [TestFixture]
    internal sealed class GoodTests
    {
        [Test]
        public void Equals_AreEqual()
        {
            // arrange
            IGood good = new Good(
                MaterialsPresets.GEMSTONES,
                new ModifiablePriceBoundaries(10, 15));
            // Only the low bound differs from the first good, so price boundaries must play no
            // part in equality or hashing.
            IGood other = new Good(
                MaterialsPresets.GEMSTONES,
                new ModifiablePriceBoundaries(2, 15));

            // assert
            Assert.IsTrue(good.Equals(other));
            Assert.IsTrue(good.Equals((object)other));

            Assert.AreEqual(good.GetHashCode(), other.GetHashCode());
        }

        [Test]
        public void Equals_AreDifferent()
        {
            // arrange
            IGood good = new Good(
                MaterialsPresets.GEMSTONES,
                new ModifiablePriceBoundaries(10, 15));
            IGood other = new Good(
                MaterialsPresets.OPIUM,
                new ModifiablePriceBoundaries(10, 15));

            // assert
            Assert.IsFalse(good.Equals(other));
            Assert.IsFalse(good.Equals((object)other));

            Assert.AreNotEqual(good.GetHashCode(), other.GetHashCode());
        }

        [Test]
        public void ChangePopularity_LessPopular()
        {
            // arrange
            int initialLowBound = 5000;
            var priceBoundaries = new ModifiablePriceBoundaries(
                lowBound: initialLowBound,
                highBound: 10000);
            IGood good = new Good(MaterialsPresets.GEMSTONES, priceBoundaries);

            // The price is built from the same priceBoundaries instance that was passed to the
            // good, so reading it after the loop shows whether popularity shifts reach existing
            // prices.
            IPrice initialPrice = new Price(
                priceBoundaries,
                new SingleValueInterval(1));

            // act
            long counter = 0;
            // The loop ends once the high bound falls below the original low bound. The cap of a
            // million calls makes a shift that never lowers the bound end in a failing assertion
            // instead of an endless loop.
            while (good.PriceBoundaries.HighBound >= initialLowBound
                   && counter < 1000000)
            {
                good.ChangePopularity(GoodPopularityShiftType.LessPopular);
                counter++;
            }

            // assert
            Assert.IsTrue(initialPrice.CurrentValue < initialLowBound);
        }

        [Test]
        public void ChangePopularity_MorePopular()
        {
            // arrange
            int initialHighBound = 10000;

            var priceBoundaries = new ModifiablePriceBoundaries(
                lowBound: 5000,
                highBound: initialHighBound);
            IGood good = new Good(MaterialsPresets.GEMSTONES, priceBoundaries);

            IPrice initialPrice = new Price(
                priceBoundaries,
                new SingleValueInterval(1));

            // act
            long counter = 0;
            // Mirror of the previous loop: shifts continue until the low bound rises above the
            // original high bound, with the same cap.
            while (good.PriceBoundaries.LowBound <= initialHighBound
                   && counter < 1000000)
            {
                good.ChangePopularity(GoodPopularityShiftType.MorePopular);
                counter++;
            }

            // assert
            Assert.IsTrue(initialPrice.CurrentValue > initialHighBound);
        }

        [Test]
        public void ChangePopularity_PricesOfCommoditiesAllChange_WithinSameEconomy()
        {
            // arrange
            var economy = EconomyFactory.Create();

            var good = economy.Goods.First();

            // Both commodities come from one good in one economy, so each popularity shift is
            // expected to move both prices.
            var commodity1 = economy.CreateCommodity(good);
            var commodity2 = economy.CreateCommodity(good);

            // The low bounds are recorded before any shift, so each price must end below where its
            // range originally started.
            var priceLowBound1 = commodity1.Price.PriceBoundaries.LowBound;
            var priceLowBound2 = commodity2.Price.PriceBoundaries.LowBound;

            // act
            const int iterations = 100000;
            for (int i = 0; i < iterations; i++)
            {
                good.ChangePopularity(GoodPopularityShiftType.LessPopular);
            }

            // assert
            Assert.IsTrue(commodity1.Price.CurrentValue < priceLowBound1);
            Assert.IsTrue(commodity2.Price.CurrentValue < priceLowBound2);
        }

        [Test]
        public void ChangePopularity_PricesOfCommoditiesDoNotChange_AcrossEconomies()
        {
            // arrange
            var economy1 = EconomyFactory.Create();
            var economy2 = EconomyFactory.Create();

            // Each economy's first good has the same material, as asserted below, yet they are
            // separate objects. Shifting good1 must therefore leave commodity2's price at or above
            // its recorded low bound.
            var good1 = economy1.Goods.First();
            var good2 = economy2.Goods.First();

            var commodity1 = economy1.CreateCommodity(good1);
            var commodity2 = economy2.CreateCommodity(good2);

            var priceLowBound1 = commodity1.Price.PriceBoundaries.LowBound;
            var priceLowBound2 = commodity2.Price.PriceBoundaries.LowBound;

            // act
            const int iterations = 100000;
            for (int i = 0; i < iterations; i++)
            {
                good1.ChangePopularity(GoodPopularityShiftType.LessPopular);
            }

            // assert
            Assert.AreEqual(good1.Material, good2.Material);

            Assert.IsTrue(commodity1.Price.CurrentValue < priceLowBound1);
            Assert.IsTrue(commodity2.Price.CurrentValue >= priceLowBound2);
        }

        [Test]
        public void ChangePopularity_GoodsDontAffectEachOther()
        {
            // arrange
            var economy = EconomyFactory.Create();

            // assume that this economy has at least 2 goods
            var good1 = economy.Goods.First();
            // Skip(1).First() throws InvalidOperationException when there are fewer than two
            // goods, so a broken assumption stops the test there.
            var good2 = economy.Goods.Skip(1).First();

            var commodity1 = economy.CreateCommodity(good1);
            var commodity2 = economy.CreateCommodity(good2);

            var priceLowBound1 = commodity1.Price.PriceBoundaries.LowBound;
            var currentPrice2 = commodity2.Price.CurrentValue;

            // act
            const int iterations = 100000;
            for (int i = 0; i < iterations; i++)
            {
                good1.ChangePopularity(GoodPopularityShiftType.LessPopular);
            }

            // assert
            Assert.IsTrue(commodity1.Price.CurrentValue < priceLowBound1);
            // Exact equality: the other good's price must not move at all, not merely stay within
            // its range.
            Assert.IsTrue(commodity2.Price.CurrentValue == currentPrice2);
        }
    }
}
