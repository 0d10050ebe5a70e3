/*
 * Interval that yields a random integer through GetRandomWithin.
 */
namespace BRITEVEX.GOTK.Core.Utilities.Intervals
{
    public interface IInterval
    {
        int GetRandomWithin();
    }
}
