/*
 * Holds a good's current price and rerolls it at random within its boundaries. The constructor
 * subscribes to boundary modifications and then rolls once, setting both a value and a countdown
 * drawn from the fluctuation interval. Each AttemptToFluctuate call decrements the countdown and
 * rerolls once it reaches zero or below. A boundary modification rerolls immediately and restarts
 * the countdown.
 */
using BRITEVEX.GOTK.Core.Utilities.Intervals;

namespace BRITEVEX.GOTK.Core.Economies.Prices
{
    internal sealed class Price
        :
            IPrice
    {        
        private readonly IInterval m_fluctuationInterval;
        private readonly IModifiablePriceBoundaries m_priceBoundaries;

        private int m_countdownToNextAdjustment;
        private int m_currentValue;

        internal Price(IModifiablePriceBoundaries priceBoundaries, IInterval fluctuationInterval)
        {
            m_priceBoundaries = priceBoundaries;
            m_priceBoundaries.AddModificationDelegate(HandlePriceBoundariesModification);

            m_fluctuationInterval = fluctuationInterval;

            // Runs last because it reads both the boundaries and the fluctuation interval assigned
            // above.
            FluctuateCurrentValue();
        }

        void IPrice.AttemptToFluctuate()
        {
            m_countdownToNextAdjustment--;
            // With a countdown of 3, the third call rerolls; a drawn countdown of 0 or less
            // rerolls on the very next call.
            if(m_countdownToNextAdjustment <= 0)
            {
                FluctuateCurrentValue();
            }
        }

        int IPrice.CurrentValue
        {
            get { return m_currentValue; }
        }

        IPriceBoundaries IPrice.PriceBoundaries
        {
            get { return m_priceBoundaries; }
        }

        private void FluctuateCurrentValue()
        {
            // A new countdown is drawn on every reroll, including those caused by boundary
            // changes.
            m_countdownToNextAdjustment = m_fluctuationInterval.GetRandomWithin();
            m_currentValue = m_priceBoundaries.ToInterval().GetRandomWithin();
        }

        private void HandlePriceBoundariesModification()
        {
            FluctuateCurrentValue();
        }

        public override string ToString()
        {
            return string.Format("{0}g inside {1}", m_currentValue.ToString(), m_priceBoundaries.ToString());
        }
    }
}
