/*
 * Internal factory that turns a good into a commodity.
 */
using BRITEVEX.GOTK.Core.Economies.Goods;

namespace BRITEVEX.GOTK.Core.Economies.Commodities
{
    internal interface ICommodityFactory
    {
        ICommodity Create(IGood good);
    }
}
