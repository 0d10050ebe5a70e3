/*
 * Read-only pair of integer low and high price bounds.
 */
namespace BRITEVEX.GOTK.Core.Economies.Prices
{
    public interface IPriceBoundaries
    {
        int LowBound { get; }
        int HighBound { get; }
    }
}
