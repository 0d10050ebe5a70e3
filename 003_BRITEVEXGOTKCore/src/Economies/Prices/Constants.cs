/*
 * Holds one integer limit named for price boundaries.
 */
namespace BRITEVEX.GOTK.Core.Economies.Prices
{
    internal static class Constants
    {
        internal static int PRICE_BOUNDARY_ABSOLUTE_LIMIT = 100000;
    }
}
