/*
 * Tradable commodity, equatable with other commodities, tying a good to a price and a stock
 * quantity under an id.
 */
using System;
using BRITEVEX.GOTK.Core.Economies.Goods;
using BRITEVEX.GOTK.Core.Economies.Prices;

namespace BRITEVEX.GOTK.Core.Economies.Commodities
{
    public interface ICommodity : IEquatable<ICommodity>
    {
        long Id { get; }
        IGood Good { get; }
        IPrice Price { get; }
        ICommodityQuantity Quantity { get; }
    }
}
