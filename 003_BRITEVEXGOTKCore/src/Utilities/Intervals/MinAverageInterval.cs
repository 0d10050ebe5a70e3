using BRITEVEX.GOTK.Core.Utilities.GOTKRandom;
using BRITEVEX.GOTK.Core.Utilities.Miscellaneous;

namespace BRITEVEX.GOTK.Core.Utilities.Intervals
{
    /// <summary>
    /// A random integer whose range is centred on the average, with the minimum as its lower edge.
    /// </summary>
    public sealed class MinAverageInterval : IInterval
    {
        private readonly int m_min;

        private readonly int m_average;

        public MinAverageInterval(int min, int average)
        {
            // Min may equal average but must not exceed it.
            Assertions.AssertNonNegative(average-min, "Min cannot be larger than average");
            
            m_min = min;

            m_average = average;
        }

        int IInterval.GetRandomWithin()
        {
            // The upper limit is exclusive, hence the + 1; min 2 and average 5 give Next(2, 9), that
            // is 2 to 8, and min equal to average always returns min.
            return GOTKRandom.GOTKRandom.Instance.Next(m_min, 2 * m_average - m_min + 1);
        }
    }
}
