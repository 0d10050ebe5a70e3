/*
 * Prices a quantity of a commodity at its current unit value: 3 units at 40 cost 120.
 */
namespace BRITEVEX.GOTK.Core.Economies.Commodities
{
    public static class ICommodityExtensions
    {
        public static int CalculatePriceForQuantity(this ICommodity commodity, int amount)
        {
            return commodity.Price.CurrentValue * amount;
        }
    }
}
