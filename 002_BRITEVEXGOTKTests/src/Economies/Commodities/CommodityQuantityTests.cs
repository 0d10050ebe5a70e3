/*
 * Exercises CommodityQuantity by selling and replenishing, and checks that its current value never
 * passes the configured maximum. Judging by the expected results, the tests treat the four
 * constructor intervals as the starting amount, the number of replenish calls per increase, the
 * maximum and the amount added per increase.
 */
namespace BRITEVEX.GOTK.Tests.Economies.Commodities
{
    using System;
    using BRITEVEX.GOTK.Core.Economies.Commodities;
    using BRITEVEX.GOTK.Core.Utilities.Intervals;
    using NUnit.Framework;

    [TestFixture]
    internal sealed class CommodityQuantityTests
    {
        [Test]
        public void Sell_HappyCase()
        {
            // arrange
            int upperBound = 10;
            // Starting at 10 and selling half leaves 5, so the sold amount and the remainder are
            // the same number here.
            ICommodityQuantity quantity = new CommodityQuantity(new SingleValueInterval(upperBound), new SingleValueInterval(1), new SingleValueInterval(upperBound), new SingleValueInterval(1));

            // act
            quantity.Sell(upperBound / 2);

            // assert
            Assert.AreEqual((upperBound / 2), quantity.CurrentValue);
        }

        [Test]
        public void Sell_ExactlyRight()
        {
            // arrange
            int upperBound = 10;
            // Selling the whole stock is allowed and must leave exactly 0.
            ICommodityQuantity quantity = new CommodityQuantity(new SingleValueInterval(upperBound), new SingleValueInterval(1), new SingleValueInterval(upperBound), new SingleValueInterval(1));

            // act
            quantity.Sell(upperBound);

            // assert
            Assert.AreEqual(0, quantity.CurrentValue);
        }

        [Test]
        public void Sell_NotEnough()
        {
            // arrange
            int upperBound = 10;
            // Asking for 20 when only 10 are held is expected to throw instead of selling the 10
            // that are available.
            ICommodityQuantity quantity = new CommodityQuantity(new SingleValueInterval(upperBound), new SingleValueInterval(1), new SingleValueInterval(upperBound), new SingleValueInterval(1));

            // act + assert
            Assert.Throws<ArgumentException>(() => quantity.Sell(upperBound + 10));
        }

        [Test]
        public void Sell_NothingAvailable()
        {
            // arrange
            int lowerBound = 0;
            // With a starting amount of 0, any positive sale exceeds the stock and should throw.
            ICommodityQuantity quantity = new CommodityQuantity(new SingleValueInterval(lowerBound), new SingleValueInterval(1), new SingleValueInterval(10), new SingleValueInterval(1));

            // act + assert
            Assert.Throws<ArgumentException>(() => quantity.Sell(20));
        }

        [Test]
        public void Sell_CannotSellNothing()
        {
            // arrange
            int value = 20;
            // The starting amount 20 is above the maximum of 10, which the constructor tests
            // expect to be capped; either way, selling zero units must throw.
            ICommodityQuantity quantity = new CommodityQuantity(new SingleValueInterval(value), new SingleValueInterval(1), new SingleValueInterval(10), new SingleValueInterval(1));

            // act + assert
            Assert.Throws<ArgumentException>(() => quantity.Sell(0));
        }

        [Test]
        public void Sell_CannotSellNothing_NothingAvailable()
        {
            // arrange
            int value = 0;
            // Zero units from an empty stock still throws, so the check on zero does not depend on
            // how much stock there is.
            ICommodityQuantity quantity = new CommodityQuantity(new SingleValueInterval(value), new SingleValueInterval(1), new SingleValueInterval(10), new SingleValueInterval(1));

            // act + assert
            Assert.Throws<ArgumentException>(() => quantity.Sell(0));
        }

        [Test]
        public void AttemptToReplenish_DoesNotExceedMaximum()
        {
            // arrange
            int upperBound = 1000;
            // From 10, adding 3 per call reaches exactly 1000 after 330 calls. The remaining calls
            // check that the value holds at the maximum.
            ICommodityQuantity quantity = new CommodityQuantity(new SingleValueInterval(10), new SingleValueInterval(1), new SingleValueInterval(upperBound), new SingleValueInterval(3));

            // act
            var iterations = 1000000;
            for (int i = 0; i < iterations; i++)
            {
                quantity.AttemptToReplenish();

                // Checked after every call, so a single overshoot fails the test even if a later
                // call brings the value back down.
                Assert.IsTrue(quantity.CurrentValue <= upperBound);
            }

            Assert.AreEqual(upperBound, quantity.CurrentValue);
        }

        [Test]
        public void AttemptToReplenish_NearMaximum_DoesNotExceedMaximum()
        {
            // arrange
            int upperBound = 1000;
            // 999 plus an increase of 200 would be 1199, and the test expects the result to be
            // capped at 1000 rather than the increase being skipped.
            ICommodityQuantity quantity = new CommodityQuantity(new SingleValueInterval(999), new SingleValueInterval(1), new SingleValueInterval(upperBound), new SingleValueInterval(200));

            // act
            quantity.AttemptToReplenish();

            // assert
            Assert.AreEqual(upperBound, quantity.CurrentValue);
        }

        [Test]
        public void AttemptToReplenish_NoOffByOneErrors_IncrementOfOne_IncrementEveryTurn()
        {
            // arrange
            int upperBound = 1000;
            // One unit per call from 0 means 90 calls must give exactly 90, which catches an
            // increase added or missed on the first or the last call.
            ICommodityQuantity quantity = new CommodityQuantity(new SingleValueInterval(0), new SingleValueInterval(1), new SingleValueInterval(upperBound), new SingleValueInterval(1));

            // act
            var iterations = 90;
            for (int i = 0; i < iterations; i++)
            {
                quantity.AttemptToReplenish();
            }

            // assert
            Assert.AreEqual(iterations, quantity.CurrentValue);
        }

        [Test]
        public void AttemptToReplenish_NoOffByOneErrors_IncrementOfThree_IncrementEveryTwoTurns()
        {
            // arrange
            int increment = 3;
            int incrementTurns = 2;
            int loops = 1000*100;

            ICommodityQuantity quantity = new CommodityQuantity(new SingleValueInterval(0), new SingleValueInterval(incrementTurns), new SingleValueInterval(loops), new SingleValueInterval(increment));

            // act
            int iterations = 90;
            for (int i = 0; i < iterations; i++)
            {
                quantity.AttemptToReplenish();
            }

            // assert
            var expected = (iterations / incrementTurns) * increment;
            // 90 calls with one increase per two calls gives 45 increases of 3, so 135. The
            // maximum of 100000 is far enough away that capping never takes part.
            Assert.AreEqual(expected, quantity.CurrentValue);
        }

        [Test]
        public void Constructor_InitialValueRespectsMaximum_InsideInterval()
        {
            // arrange
            int upperBound = 1000;

            // act
            for (int i = 0; i < 1000000; i++)
            {
                // The starting range 50 to 150000 contains the maximum of 1000, so it holds values
                // on both sides of it. The million repetitions only add coverage if each
                // construction can pick a different starting value.
                ICommodityQuantity insideIntervalQuantity = new CommodityQuantity(new BoundaryInclusiveInterval(50,upperBound * 150), new SingleValueInterval(0), new SingleValueInterval(upperBound), new SingleValueInterval(0));

                // assert
                Assert.IsTrue(insideIntervalQuantity.CurrentValue <= upperBound);
            }
        }

        [Test]
        public void Constructor_InitialValueRespectsMaximum_OutsideInterval()
        {
            // arrange
            int upperBound = 2;

            // act
            for (int i = 0; i < 1000000; i++)
            {
                // The whole starting range lies above the maximum of 2, so every possible starting
                // value has to be brought down to the maximum.
                ICommodityQuantity insideIntervalQuantity = new CommodityQuantity(new BoundaryInclusiveInterval(50,150000), new SingleValueInterval(0), new SingleValueInterval(upperBound), new SingleValueInterval(0));

                // assert
                Assert.IsTrue(insideIntervalQuantity.CurrentValue <= upperBound);
            }
        }
    }
}
