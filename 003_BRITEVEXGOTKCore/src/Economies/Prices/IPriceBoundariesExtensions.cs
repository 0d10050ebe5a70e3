/*
 * Adds two conversions for price boundaries: a cast to the modifiable interface, and an interval
 * from the low bound to the high bound.
 */
using BRITEVEX.GOTK.Core.Utilities.Intervals;

namespace BRITEVEX.GOTK.Core.Economies.Prices
{
    internal static class IPriceBoundariesExtensions
    {
        /// <summary>
        /// The as cast gives null instead of throwing when the instance does not implement
        /// IModifiablePriceBoundaries, so callers need to check the result.
        /// </summary>
        internal static IModifiablePriceBoundaries ToModifiablePriceBoundaries(this IPriceBoundaries priceBoundaries)
        {
            return priceBoundaries as IModifiablePriceBoundaries;
        }
        internal static IInterval ToInterval(this IPriceBoundaries priceBoundaries)
        {
            return new BoundaryInclusiveInterval(priceBoundaries.LowBound, priceBoundaries.HighBound);
        }
    }
}
