/*
 * Integer range that includes both ends and draws random values from the shared GOTKRandom
 * instance.
 */
using BRITEVEX.GOTK.Core.Utilities.GOTKRandom;
using BRITEVEX.GOTK.Core.Utilities.Miscellaneous;

namespace BRITEVEX.GOTK.Core.Utilities.Intervals
{
    public sealed class BoundaryInclusiveInterval : IInterval
    {
        #region Private Read-Only Fields

        private readonly int m_min;
        private readonly int m_max;

        #endregion

        #region Public Constructors

        public BoundaryInclusiveInterval(int min, int max)
        {
            // A negative max - min means min exceeds max; equal bounds are allowed.
            Assertions.AssertNonNegative(max - min, "Min cannot be larger than max");

            m_min = min;
            m_max = max;
        }

        #endregion

        #region IInterval Members

        int IInterval.GetRandomWithin()
        {
            // Example: (3, 5) calls Next(3, 6), yielding 3, 4 or 5.
            return GOTKRandom.GOTKRandom.Instance.Next(m_min, m_max + 1); // the second parameter is exclusive.
        }

        #endregion
    }
}
