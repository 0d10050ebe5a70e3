/*
 * Measures headroom under a limit: remaining is the limit minus the current value, and the
 * proportion is remaining divided by the limit. Example: limit 8 and value 6 give 2 and 0.25.
 */
using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;

namespace BRITEVEX.GOTK.Core.Caravans.Upgrading.LimitedQuantities
{
    public static class ILimitedQuantityExtensions
    {
        public static int GetRemaining(this ILimitedQuantity quantity)
        {
            return quantity.Limit - quantity.CurrentValue;
        }

        public static double GetRemainingProportion(this ILimitedQuantity quantity)
        {
            var remaining = GetRemaining(quantity);
            var limit = quantity.Limit;
            // This is double division, so a limit of 0 gives infinity or NaN instead of throwing.
            var proportion = (double)remaining / limit;
            return proportion;
        }
    }
}
