/*
 * Creates a price for a good by looking up the preset generator keyed by that good and invoking
 * it.
 */
using BRITEVEX.GOTK.Core.Economies.Goods;
using BRITEVEX.GOTK.Core.Economies.Prices.Presets;

namespace BRITEVEX.GOTK.Core.Economies.Prices
{
    internal static class PriceFactory
    {
        internal static IPrice Create(IGood good)
        {
            var pricing = PricesPresets.Generators[good].Invoke(good);

            return pricing;
        }
    }
}
