/*
 * Adds a Clear helper that empties a quantity by removing its whole current value, and does
 * nothing when that value is below one.
 */
namespace BRITEVEX.GOTK.Core.Caravans.Trading.Inventory
{
    public static class IQuantityExtentions
    {
        public static void Clear(this IQuantity quantity)
        {
            if (quantity.CurrentValue < 1)
            {
                return;
            }

            quantity.Remove(quantity.CurrentValue);
        }
    }
}
