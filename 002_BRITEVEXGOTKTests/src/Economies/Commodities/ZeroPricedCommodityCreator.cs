/*
 * Builds a test commodity of the given material type whose price boundaries and price interval are
 * all zero, while its quantity gets fixed non-zero single-value intervals.
 */
namespace BRITEVEX.GOTK.Tests.Economies.Commodities
{
    using BRITEVEX.GOTK.Core.Economies.Commodities;
    using BRITEVEX.GOTK.Core.Economies.Goods;
    using BRITEVEX.GOTK.Core.Economies.Prices;
    using BRITEVEX.GOTK.Core.Utilities.Intervals;

    internal static class ZeroPricedCommodityCreator
    {
        internal static ICommodity Create(MaterialType materialType)
        {
            var material = new Material(materialType, true, string.Empty);
            var priceBoundaries = new ModifiablePriceBoundaries(0, 0);
            var good = new Good(material, priceBoundaries);
            // Gets its own zero boundaries object rather than sharing the one given to the good.
            var price = new Price(new ModifiablePriceBoundaries(0, 0), new SingleValueInterval(0));
            var quantity = new CommodityQuantity(
                new SingleValueInterval(100),
                new SingleValueInterval(10),
                new SingleValueInterval(1000),
                new SingleValueInterval(10));
            var commodity = new Commodity(good, price, quantity, 1);
            return commodity;
        }
    }
}
