/*
 * Wraps a plain quantity with a fixed upper limit. Additions are asserted to stay at or below the
 * limit, while reads and removals pass straight through to the wrapped quantity.
 */
using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
using BRITEVEX.GOTK.Core.Utilities.Miscellaneous;

namespace BRITEVEX.GOTK.Core.Caravans.Upgrading.LimitedQuantities
{
    internal sealed class LimitedQuantity : ILimitedQuantity
    {
        private readonly int m_limit;
        private readonly IQuantity m_quantity;

        internal LimitedQuantity(int initialValue, int limit)
        {
            m_quantity = new Quantity(initialValue);
            m_limit = limit;
        }

        internal LimitedQuantity(int limit)
        {
            m_quantity = new Quantity();
            m_limit = limit;
        }

        int ILimitedQuantity.Limit
        {
            get { return m_limit; }
        }

        int IQuantity.CurrentValue
        {
            get { return m_quantity.CurrentValue; }
        }

        void IQuantity.Add(int amount)
        {
            // Example: limit 10 and value 8, adding 3, gives 10 - 11 = -1, which fails the
            // assertion before anything is added.
            Assertions.AssertNonNegative(m_limit - (m_quantity.CurrentValue + amount), "amount");
            m_quantity.Add(amount);
        }

        void IQuantity.Remove(int amount)
        {
            m_quantity.Remove(amount);
        }
    }
}
