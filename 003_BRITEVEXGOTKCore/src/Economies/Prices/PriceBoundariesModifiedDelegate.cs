/*
 * Parameterless void callback registered through AddModificationDelegate on modifiable price
 * boundaries.
 */
namespace BRITEVEX.GOTK.Core.Economies.Prices
{
    internal delegate void PriceBoundariesModifiedDelegate();
}
