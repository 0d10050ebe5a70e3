/*
 * Picks random integers from the minimum up to the minimum raised by a non-negative margin, using
 * the shared GOTKRandom instance.
 */
using BRITEVEX.GOTK.Core.Utilities.GOTKRandom;
using BRITEVEX.GOTK.Core.Utilities.Miscellaneous;

namespace BRITEVEX.GOTK.Core.Utilities.Intervals
{
    internal sealed class MinMarginInterval : IInterval
    {
        private readonly int m_min;
        private readonly int m_max;

        public MinMarginInterval(int min, decimal margin)
        {
            Assertions.AssertNonNegative(margin, "Margin cannot be negative");
            m_min = min;
            // The cast truncates the decimal product: min 10 with margin 0.25 gives 12.5, so the
            // max is 12.
            m_max = (int)((1.0m + margin) * m_min);
        }

        int IInterval.GetRandomWithin()
        {
            return GOTKRandom.GOTKRandom.Instance.Next(m_min, m_max + 1);
        }
    }
}
