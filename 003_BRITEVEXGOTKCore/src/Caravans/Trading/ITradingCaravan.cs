/*
 * Contract for a caravan that holds inventory items and buys or sells a commodity in a given
 * integer amount.
 */
using System.Collections.Generic;
using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
using BRITEVEX.GOTK.Core.Economies.Commodities;

namespace BRITEVEX.GOTK.Core.Caravans.Trading
{
    public interface ITradingCaravan
    {
        IEnumerable<IInventoryItem> Inventory { get; }
        void Buy(ICommodity commodity, int amount);
        void Sell(ICommodity commodity, int amount);
    }
}
