/*
 * Non-negative counter behind IQuantity: it starts at zero or at a given non-negative value, and
 * Add and Remove change it only by positive amounts, with Remove refusing to take the count below
 * zero.
 */
using BRITEVEX.GOTK.Core.Utilities.Miscellaneous;

namespace BRITEVEX.GOTK.Core.Caravans.Trading.Inventory
{
    internal sealed class Quantity : IQuantity
    {
        #region Private Fields

        private int m_currentValue;

        #endregion

        #region Internal Constructors

        internal Quantity()
            : this(0)
        {
        }

        internal Quantity(int value)
        {
            Assertions.AssertNonNegative(value, "value");

            m_currentValue = value;
        }

        #endregion

        #region IQuantity Members

        int IQuantity.CurrentValue
        {
            get { return m_currentValue; }
        }

        void IQuantity.Add(int amount)
        {
            Assertions.AssertPositive(amount, "amount");

            m_currentValue += amount;
        }

        void IQuantity.Remove(int amount)
        {
            Assertions.AssertPositive(amount, "amount");
            // The resulting value is checked before subtracting, so a failed Remove leaves the
            // count unchanged: with 3 held, Remove(5) gives -2, throws ArgumentException, and the
            // count stays 3.
            Assertions.AssertNonNegative(m_currentValue - amount, "amount");

            m_currentValue -= amount;
        }

        #endregion
    }
}
