/*
 * Hands out a new commodity factory, so each caller gets its own id sequence starting at 0.
 */
using BRITEVEX.GOTK.Core.Economies.Goods;
using BRITEVEX.GOTK.Core.Economies.Prices;

namespace BRITEVEX.GOTK.Core.Economies.Commodities
{
    internal static class CommodityFactoryFactory
    {
        internal static ICommodityFactory Create()
        {
            return new CommodityFactory();
        }
    }
}
