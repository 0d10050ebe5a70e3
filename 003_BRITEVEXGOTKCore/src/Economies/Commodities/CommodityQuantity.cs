/*
 * Tracks a market's stock of one commodity that refills over time. The constructor draws a refill
 * period, a cap and a starting stock from random intervals, and keeps the refill-amount interval
 * so it can draw from it again on each refill. Each AttemptToReplenish call counts as one turn and
 * adds stock every few turns up to the cap, while Sell removes stock.
 */
using BRITEVEX.GOTK.Core.Utilities.Intervals;
using BRITEVEX.GOTK.Core.Utilities.Miscellaneous;
using System;

namespace BRITEVEX.GOTK.Core.Economies.Commodities
{
    internal sealed class CommodityQuantity : ICommodityQuantity
    {
        #region Private Read-Only Fields

        private readonly IInterval m_incrementAmountInterval;
        private readonly int m_incrementEveryTurns;
        private readonly int m_maximumValue;

        #endregion

        #region Private Fields

        private int m_turnCountSinceLastReplenish;
        private int m_currentValue;

        #endregion

        #region Internal Constructors

        internal CommodityQuantity(
            IInterval initialValueInterval,
            IInterval incrementEveryTurnsInterval,
            IInterval maximumValueInterval,
            IInterval incrementAmountInterval)
        {
            m_incrementEveryTurns = incrementEveryTurnsInterval.GetRandomWithin();
            m_maximumValue = maximumValueInterval.GetRandomWithin();
            m_incrementAmountInterval = incrementAmountInterval;
            // The starting stock is clipped to the cap, so an initial draw of 80 with a cap of 50
            // starts at 50.
            m_currentValue = Math.Min(initialValueInterval.GetRandomWithin(), m_maximumValue);
        }

        #endregion

        #region ICommodityQuantity Members

        void ICommodityQuantity.AttemptToReplenish()
        {
            m_turnCountSinceLastReplenish++;

            // Example with a period of 3: the first two calls only count, and the third adds a
            // fresh random amount and resets the counter; a period of 0 or less refills on every
            // call.
            if (m_turnCountSinceLastReplenish >= m_incrementEveryTurns)
            {
                // time to replenish
                var quantityToIncrement = m_incrementAmountInterval.GetRandomWithin();
                // A refill that would pass the cap stops at it: 45 plus 10 with a cap of 50 gives
                // 50.
                m_currentValue = Math.Min(m_maximumValue, m_currentValue + quantityToIncrement);
                m_turnCountSinceLastReplenish = 0;
            }
        }

        void ICommodityQuantity.Sell(int amount)
        {
            Assertions.AssertPositive(amount, string.Format("Amount sold ({0}) must be a positive value", amount));
            // Both checks run before subtracting, so a failed sale leaves the stock unchanged.
            Assertions.AssertNonNegative(m_currentValue - amount, string.Format("Cannot sell more ({0}) than is available ({1})", amount, m_currentValue));

            m_currentValue -= amount;
        }

        int ICommodityQuantity.CurrentValue
        {
            get { return m_currentValue; }
        }

        #endregion

        #region Object Members

        public override string ToString()
        {
            return m_currentValue.ToString();
        }

        #endregion
    }
}
