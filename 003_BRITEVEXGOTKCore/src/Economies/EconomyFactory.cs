/*
 * Creates an economy from freshly generated goods and a new commodity factory.
 */
using BRITEVEX.GOTK.Core.Economies.Commodities;
using BRITEVEX.GOTK.Core.Economies.Goods;

namespace BRITEVEX.GOTK.Core.Economies
{
    public static class EconomyFactory
    {
        public static IEconomy Create()
        {
            return new Economy(GoodFactory.Create(), new CommodityFactory());
        }
    }
}
