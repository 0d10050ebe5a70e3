/*
 * Implements an interval that always yields the one value it was constructed with.
 */
namespace BRITEVEX.GOTK.Core.Utilities.Intervals
{
    public sealed class SingleValueInterval : IInterval
    {
        private readonly int m_value;

        public SingleValueInterval(int value)
        {
            m_value = value;
        }

        int IInterval.GetRandomWithin()
        {
            return m_value;
        }
    }
}
