/*
 * Pins down the argument rules of Quantity: the constructor rejects negatives, Add and Remove
 * reject zero and negative amounts, and Remove also rejects taking more than is held while letting
 * the value reach exactly zero. CurrentValue is the only state read back.
 */
namespace BRITEVEX.GOTK.Tests.Caravans.Trading.Inventory
{
    using System;

    using NUnit.Framework;

    using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;

    [TestFixture]
    internal sealed class QuantityTests
    {
        [Test]
        public void Constructor_Invalid()
        {
            Assert.Throws<ArgumentException>(() => new Quantity(-1));
        }

        [Test]
        public void Constructor_Valid()
        {
            IQuantity quantity = new Quantity(3);
            Assert.AreEqual(3, quantity.CurrentValue);
        }

        [TestCase(0)]
        [TestCase(-1)]
        public void Add_Invalid(int value)
        {
            IQuantity quantity = new Quantity(3);
            Assert.Throws<ArgumentException>(() => quantity.Add(value));
        }

        [Test]
        public void Add_Success()
        {
            IQuantity quantity = new Quantity(3);
            quantity.Add(5);
            Assert.AreEqual(8, quantity.CurrentValue);
        }

        [TestCase(0)]
        [TestCase(-1)]
        public void Remove_Invalid(int value)
        {
            IQuantity quantity = new Quantity(3);
            Assert.Throws<ArgumentException>(() => quantity.Remove(value));
        }

        /// <summary>
        /// Quantity(0) is built outside the asserted lambda, so a zero start must be accepted; only
        /// the Remove call may throw, even when it asks for just one more than is held.
        /// </summary>
        [TestCase(0, 1)]
        [TestCase(1, 2)]
        [TestCase(10, 100)] // Test bigger #s
        [TestCase(10, 11)] // Test closeness
        public void Remove_TooMuch(int initial, int value)
        {
            IQuantity quantity = new Quantity(initial);
            Assert.Throws<ArgumentException>(() => quantity.Remove(value));
        }

        /// <summary>
        /// The (1, 1) and (100, 100) cases empty the quantity, so removing everything is allowed
        /// and leaves 0.
        /// </summary>
        [TestCase(2, 1)] // Random numbers
        [TestCase(1, 1)] // The edgy boys
        [TestCase(100, 1)] // Bigger numbers
        [TestCase(100, 100)] // Close numbers
        public void Remove_Success(int initial, int value)
        {
            IQuantity quantity = new Quantity(initial);
            quantity.Remove(value);
            Assert.AreEqual(initial - value, quantity.CurrentValue);
        }
    }
}
