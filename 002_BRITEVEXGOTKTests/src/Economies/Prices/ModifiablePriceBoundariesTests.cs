namespace BRITEVEX.GOTK.Tests.Economies.Prices {
    using NUnit.Framework;
    using BRITEVEX.GOTK.Core.Economies.Prices;

    /// <summary>
    /// Tests ModifiablePriceBoundaries: after repeated decreases or increases the bounds must stay
    /// non-negative, keep low &lt;= high, and stay within PRICE_BOUNDARY_ABSOLUTE_LIMIT; invalid
    /// constructor arguments must throw ArgumentException.
    /// </summary>
    [TestFixture]
    sealed class ModifiablePriceBoundariesTests {
        [Test]
        public void Modify_Decrease_DoesNotBecomeNegative() {
            IModifiablePriceBoundaries mpb = new ModifiablePriceBoundaries(lowBound: 10000, highBound: 20000);

            // 100000 decreases drive the bounds to their floor, and the check runs after every
            // step, so even one step below zero fails the test.
            for (int i = 0; i < 100000; i++) {
                mpb.Modify(type: PriceBoundariesModificationTypes.Decrease);
                Assert.IsTrue(mpb.LowBound >= 0);
                Assert.IsTrue(mpb.HighBound >= 0);
            }
        }

        [Test]
        public void Modify_Decrease_StopWhenLowIsZero_ExpectHighIsNotZero() {
            IModifiablePriceBoundaries mpb = new ModifiablePriceBoundaries(lowBound: 10000, highBound: 20000);
            
            // The loop ends only if the low bound actually reaches 0, so decreases must eventually
            // get there.
            while(mpb.LowBound > 0) {
                mpb.Modify(type: PriceBoundariesModificationTypes.Decrease);
            }

            // Once the low bound is 0, the high bound must still be above 0, so the range never
            // shrinks to 0..0 from a positive start.
            Assert.IsTrue(mpb.HighBound > 0);
        }

        [Test]
        public void Modify_Decrease_LowRemainsLessThanHigh_Close() {
            // With bounds only 1 apart, rounding during a decrease could push low above high.
            IModifiablePriceBoundaries mpb = new ModifiablePriceBoundaries(lowBound: 10000, highBound: 10001);
            
            // Basically decreasing should never make it so that the low bound is greater than the high bound
            for(int i = 0; i < 100000; i++) {
                mpb.Modify(type: PriceBoundariesModificationTypes.Decrease);
                Assert.IsTrue(mpb.LowBound <= mpb.HighBound);
            }
        }

        [Test]
        public void Modify_Decrease_LowRemainsLessThanHigh_Close_Margin() {
            // The high bound comes from a margin of 0.1% above the low bound, so the two bounds
            // start close together.
            IModifiablePriceBoundaries mpb = new ModifiablePriceBoundaries(lowBound: 10000, margin: 0.001m);
            
            // Basically decreasing should never make it so that the low bound is greater than the high bound
            for(int i = 0; i < 100000; i++) {
                mpb.Modify(type: PriceBoundariesModificationTypes.Decrease);
                Assert.IsTrue(mpb.LowBound <= mpb.HighBound);
            }
        }

        [Test]
        public void Modify_Decrease_LowRemainsLessThanHigh_Same() {
            // Equal bounds must stay allowed, with low <= high, while they shrink.
            IModifiablePriceBoundaries mpb = new ModifiablePriceBoundaries(lowBound: 10000, highBound: 10000);
            
            // Basically decreasing should never make it so that the low bound is greater than the high bound
            for(int i = 0; i < 100000; i++) {
                mpb.Modify(type: PriceBoundariesModificationTypes.Decrease);
                Assert.IsTrue(mpb.LowBound <= mpb.HighBound);
            }
        }

        [Test]
        public void Modify_Decrease_LowRemainsLessThanHigh_Same_Zeroes() {
            // At 0..0, a decrease must leave both values unchanged instead of going negative or
            // crossing.
            IModifiablePriceBoundaries mpb = new ModifiablePriceBoundaries(lowBound: 0, highBound: 0);
            
            // Basically decreasing should never make it so that the low bound is greater than the high bound
            for(int i = 0; i < 100000; i++) {
                mpb.Modify(type: PriceBoundariesModificationTypes.Decrease);
                Assert.IsTrue(mpb.LowBound <= mpb.HighBound);
            }
        }

        [Test]
        public void Modify_Decrease_DoesNotBecomeNegative_Same_Zeroes() {
            IModifiablePriceBoundaries mpb = new ModifiablePriceBoundaries(lowBound: 0, highBound: 0);

            for (int i = 0; i < 100000; i++) {
                mpb.Modify(type: PriceBoundariesModificationTypes.Decrease);
                Assert.IsTrue(mpb.LowBound >= 0);
                Assert.IsTrue(mpb.HighBound >= 0);
            }
        }

        [Test]
        public void Modify_Increase_LowRemainsLessThanHigh_Close() {
            // Here increases must not push the low bound past a high bound that is only 1 above
            // it.
            IModifiablePriceBoundaries mpb = new ModifiablePriceBoundaries(lowBound: 100, highBound: 101);
            
            // Basically increasing should never make it so that the low bound is greater than the high bound
            for(int i = 0; i < 100000; i++) {
                mpb.Modify(type: PriceBoundariesModificationTypes.Increase);
                Assert.IsTrue(mpb.LowBound <= mpb.HighBound);
            }
        }

        [Test]
        public void Modify_Increase_LowRemainsLessThanHigh_Same_Zeroes() {
            IModifiablePriceBoundaries mpb = new ModifiablePriceBoundaries(lowBound: 0, highBound: 0);
            
            // Basically increasing should never make it so that the low bound is greater than the high bound
            for(int i = 0; i < 100000; i++) {
                mpb.Modify(type: PriceBoundariesModificationTypes.Increase);
                Assert.IsTrue(mpb.LowBound <= mpb.HighBound);
            }
        }

        [Test]
        public void Modify_Increase_NeitherLowNorHighPassesHardLimit() {
            // The bounds must reach the limit and then stay at or below it; they must not overflow
            // or wrap.
            IModifiablePriceBoundaries mpb = new ModifiablePriceBoundaries(lowBound: 100, highBound: 150);

            for (int i = 0; i < 100000; i++) {
                mpb.Modify(type: PriceBoundariesModificationTypes.Increase);
                Assert.IsTrue(mpb.LowBound <= Constants.PRICE_BOUNDARY_ABSOLUTE_LIMIT);
                Assert.IsTrue(mpb.HighBound <= Constants.PRICE_BOUNDARY_ABSOLUTE_LIMIT);
            }
        }

        [Test]
        public void Constructor_ThrowsWhenLowIsGreaterThanHigh() {
            Assert.Throws<System.ArgumentException>(() => {
                // A low bound above the high bound is rejected when the object is built, not
                // corrected.
                new ModifiablePriceBoundaries(lowBound: 20, highBound: 10);
            });
        }

        [Test]
        public void Constructor_ThrowsWhenMarginIsNegative() {
            Assert.Throws<System.ArgumentException>(() => {
                // Even a tiny negative margin would give a high bound below the low bound, so it
                // must throw.
                new ModifiablePriceBoundaries(lowBound: 20, margin: -0.00001m);
            });
        }
    }
}
