/*
 * Decides whether a caravan may trade a commodity. The price must be positive, and the caravan's
 * inventory must hold exactly one item whose good equals the commodity's good.
 */
using BRITEVEX.GOTK.Core.Economies.Commodities;
using System.Linq;

namespace BRITEVEX.GOTK.Core.Caravans.Trading
{
    public static class ITradingCaravanExtensions
    {
        public static bool CanTrade(this ITradingCaravan caravan, ICommodity commodity)
        {
            if (commodity.Price.CurrentValue <= 0)
            {
                return false;
            }

            var goodForSale = commodity.Good;
            var goods = caravan.Inventory.Where(x => x.Good.Equals(goodForSale));
            // Zero matches and duplicate matches both refuse the trade; the item's quantity is not
            // consulted.
            if (goods.Count() != 1)
            {
                return false;
            }

            return true;
        }
    }
}
