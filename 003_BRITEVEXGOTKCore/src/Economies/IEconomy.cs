/*
 * Economy over a set of goods that creates a commodity for a good and, on request, fluctuates
 * prices and replenishes quantities.
 */
using System.Collections.Generic;
using BRITEVEX.GOTK.Core.Economies.Commodities;
using BRITEVEX.GOTK.Core.Economies.Goods;

namespace BRITEVEX.GOTK.Core.Economies
{
    public interface IEconomy
    {
        IEnumerable<IGood> Goods { get; }
        ICommodity CreateCommodity(IGood good);
        void FluctuatePrices();
        void ReplenishQuantities();
    }
}
