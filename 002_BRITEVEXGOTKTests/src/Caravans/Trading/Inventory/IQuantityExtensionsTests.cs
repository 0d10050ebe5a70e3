/*
 * Checks that Clear resets a Quantity to zero from starting values of zero, one and a hundred, so
 * the zero case shows that clearing an empty quantity does no harm.
 */
using NUnit.Framework;
using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;

namespace BRITEVEX.GOTK.Tests.Caravans.Trading.Inventory
{
    [TestFixture]
    internal sealed class IQuantityExtensionsTests
    {
        [TestCase(0)]
        [TestCase(1)]
        [TestCase(100)]
        public void Clear(
            int initialQuantity)
        {
            IQuantity quantity = new Quantity(initialQuantity);

            quantity.Clear();

            Assert.AreEqual(0, quantity.CurrentValue);
        }
    }
}
