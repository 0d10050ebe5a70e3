/*
 * Probes each Assertions check at the values around its boundary: positive, non-negative (for both
 * int and decimal), exactly one and exactly zero. Each check must let its valid values through
 * without throwing and must reject the values just outside them with an ArgumentException. The
 * failure cases take values on each side where a check has two, so a check that only compares in
 * one direction would fail.
 */
using System;
using NUnit.Framework;
using BRITEVEX.GOTK.Core.Utilities.Miscellaneous;

namespace BRITEVEX.GOTK.Tests.Utilities.Miscellaneous
{
    [TestFixture]
    internal sealed class AssertionTests
    {
        [TestCase(-1)]
        [TestCase(0)]
        public void AssertPositive_Failure(
            int value)
        {
            Assert.Throws<ArgumentException>(() =>
                Assertions.AssertPositive(value, string.Empty));
        }

        [TestCase(1)]
        public void AssertPositive_Success(
            int value)
        {
            Assert.DoesNotThrow(() =>
                Assertions.AssertPositive(value, string.Empty));
        }

        [TestCase(0)]
        [TestCase(1)]
        public void AssertNonNegative_Success(
            int value)
        {
            Assert.DoesNotThrow(() =>
                Assertions.AssertNonNegative(value, string.Empty));
        }

        [TestCase(-1)]
        public void AssertNonNegative_Failure(
            int value)
        {
            Assert.Throws<ArgumentException>(() =>
                Assertions.AssertNonNegative(value, string.Empty));
        }

        /// <summary>
        /// NUnit converts these double literals to the decimal parameter; the cases test zero
        /// itself, a value just above it and one far above it.
        /// </summary>
        [TestCase(100000.1)]
        [TestCase(0.0)]
        [TestCase(0.1)]
        public void AssertNonNegative_Decimal_Success(
            decimal value)
        {
            Assert.DoesNotThrow(() =>
                Assertions.AssertNonNegative(value, string.Empty));
        }

        [TestCase(-0.1)]
        [TestCase(-10000.1)]
        public void AssertNonNegative_Decimal_Failure(
            decimal value)
        {
            Assert.Throws<ArgumentException>(() =>
                Assertions.AssertNonNegative(value, string.Empty));
        }

        /// <summary>
        /// Values on both sides of one show that AssertOne rejects larger numbers as well as
        /// smaller ones.
        /// </summary>
        [TestCase(-1)]
        [TestCase(0)]
        [TestCase(2)]
        public void AssertOne_Failure(
            int value)
        {
            Assert.Throws<ArgumentException>(() =>
                Assertions.AssertOne(value, string.Empty));
        }

        [TestCase(1)]
        public void AssertOne_Success(
            int value)
        {
            Assert.DoesNotThrow(() =>
                Assertions.AssertOne(value, string.Empty));
        }

        /// <summary>
        /// One and minus one check that AssertZero rejects values on either side of zero, not only
        /// negatives.
        /// </summary>
        [TestCase(1)]
        [TestCase(-1)]
        public void AssertZero_Failure(
            int value)
        {
            Assert.Throws<ArgumentException>(() =>
                Assertions.AssertZero(value, string.Empty));
        }

        [TestCase(0)]
        public void AssertZero_Success(
            int value)
        {
            Assert.DoesNotThrow(() =>
                Assertions.AssertZero(value, string.Empty));
        }
    }
}
