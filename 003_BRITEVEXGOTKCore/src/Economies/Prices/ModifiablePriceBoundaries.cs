/*
 * Holds a low and a high price bound that can be scaled down or up, and notifies registered
 * callbacks after each change. The bounds come either from a low bound plus a margin or from
 * explicit low and high values. Each scaling truncates to integers, keeps the low bound at least
 * zero and the high bound at least the low bound, then caps both at an absolute limit.
 */
using System;
using System.Collections.Generic;

using BRITEVEX.GOTK.Core.Utilities.Miscellaneous;

namespace BRITEVEX.GOTK.Core.Economies.Prices
{
    internal sealed class ModifiablePriceBoundaries : IModifiablePriceBoundaries
    {
        private int m_lowBound;

        private int m_highBound;

        private readonly IList<PriceBoundariesModifiedDelegate> m_modificationDelegates = new List<PriceBoundariesModifiedDelegate>();

        /// <summary>
        /// The high bound is the low bound times (1 + margin),
        /// truncated: low 40 with margin 0.25 gives 50.
        /// </summary>
        internal ModifiablePriceBoundaries(int lowBound, decimal margin)
        {
            Assertions.AssertNonNegative(margin, "Margin cannot be negative");

            m_lowBound = lowBound;

            m_highBound = (int)((1.0m + margin)*m_lowBound);
        }

        /// <summary>
        /// Equal bounds are accepted; the check rejects only a high bound that is below the low
        /// bound.
        /// </summary>
        internal ModifiablePriceBoundaries(int lowBound, int highBound)
        {
            Assertions.AssertNonNegative(highBound - lowBound, string.Format("Low bound ({0}) must be higher than high bound ({1})", lowBound.ToString(), highBound.ToString()));

            m_lowBound = lowBound;

            m_highBound = highBound;
        }

        int IPriceBoundaries.LowBound { get { return m_lowBound; } }

        int IPriceBoundaries.HighBound { get { return m_highBound; } }

        void IModifiablePriceBoundaries.AddModificationDelegate(PriceBoundariesModifiedDelegate callback)
        {
            if(callback == null)
            {
                throw new ArgumentException("Delegate cannot be null", "callback");
            }

            m_modificationDelegates.Add(callback);
        }
        
        /// <summary>
        /// Any value other than Decrease or Increase throws before the bounds change or any
        /// callback runs; callbacks run in registration order once the bounds are updated.
        /// </summary>
        void IModifiablePriceBoundaries.Modify(PriceBoundariesModificationTypes type)
        {
            switch(type)
            {
                case PriceBoundariesModificationTypes.Decrease:
                    AdjustBounds(0.8m);
                    break;
                case PriceBoundariesModificationTypes.Increase:
                    AdjustBounds(1.25m);
                    break;
                default:
                    throw new ArgumentException("type");
            }

            foreach (var modificationDelegate in m_modificationDelegates)
            {
                modificationDelegate();
            }
        }

        /// <summary>
        /// With factor 0.8 and bounds [7,9], low becomes 5 (5.6 truncated) and high becomes 7 (7.2
        /// truncated); with 1.25 and [3,4], low stays 3 (3.75 truncated) and high becomes 5. Both
        /// results are then capped at the absolute limit.
        /// </summary>
        private void AdjustBounds(decimal factor)
        {
            var lowFactor = m_lowBound * factor;

            m_lowBound = Math.Max((int)lowFactor, 0);

            var highFactor = m_highBound * factor;

            // Clamping high to at least the new low keeps the pair ordered even after truncation.
            m_highBound = Math.Max((int)highFactor, m_lowBound);

            m_lowBound = Math.Min(m_lowBound, Constants.PRICE_BOUNDARY_ABSOLUTE_LIMIT);

            m_highBound = Math.Min(m_highBound, Constants.PRICE_BOUNDARY_ABSOLUTE_LIMIT);
        }

        public override string ToString()
        {
            return string.Format("[{0},{1}]", m_lowBound, m_highBound);
        }
    }
}
