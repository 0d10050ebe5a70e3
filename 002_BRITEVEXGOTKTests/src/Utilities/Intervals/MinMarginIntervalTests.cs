/*
 * Checks MinMarginInterval: samples never fall below the minimum, a zero margin pins every sample
 * to the minimum, and the constructor rejects a negative margin with ArgumentException.
 */
using System;
using NUnit.Framework;
using BRITEVEX.GOTK.Core.Utilities.Intervals;

namespace BRITEVEX.GOTK.Tests.Utilities.Intervals
{
    [TestFixture]
    internal sealed class MinMarginIntervalTests
    {
        [Test]
        public void GetRandomWithin_AtLeastMin()
        {
            var min = 500;
            var margin = 0.9M;
            IInterval minMarginInterval = new MinMarginInterval(min, margin);

            // A million draws make a rare value below the minimum likely to be caught.
            for (var i = 0; i < 1000000; i++)
            {
                var generated = minMarginInterval.GetRandomWithin();

                Assert.IsTrue(generated >= min);
            }
        }

        [Test]
        public void GetRandomWithin_ZeroMargin()
        {
            var min = 10;
            var margin = 0.0M;
            IInterval minMarginInterval = new MinMarginInterval(min, margin);

            for (var i = 0; i < 1000000; i++)
            {
                var generated = minMarginInterval.GetRandomWithin();

                Assert.IsTrue(generated == min);
            }
        }

        [Test]
        public void GetRandomWithin_ThrowsWhenMarginIsNegative()
        {
            var min = 10;
            // Even -0.0001 must throw, while the previous test shows that a margin of exactly zero
            // is accepted.
            var margin = -0.0001M;

            Assert.Throws<ArgumentException>(() => { new MinMarginInterval(min, margin); });
        }
    }
}
