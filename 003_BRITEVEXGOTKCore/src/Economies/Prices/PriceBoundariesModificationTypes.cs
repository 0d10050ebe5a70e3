/*
 * Internal direction for IModifiablePriceBoundaries.Modify: increase, valued ten, or decrease,
 * valued twenty.
 */
namespace BRITEVEX.GOTK.Core.Economies.Prices
{
    internal enum PriceBoundariesModificationTypes
    {
        Increase = 10,
        Decrease = 20
    }
}
