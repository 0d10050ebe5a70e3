/*
 * Creates a commodity for a good by pairing the good's preset quantity generator with a price from
 * PriceFactory, and stamps it with a running id kept per factory.
 */
using BRITEVEX.GOTK.Core.Economies.Commodities.Presets;
using BRITEVEX.GOTK.Core.Economies.Goods;
using BRITEVEX.GOTK.Core.Economies.Prices;

namespace BRITEVEX.GOTK.Core.Economies.Commodities
{
    internal sealed class CommodityFactory : ICommodityFactory
    {
        private long m_lastCommodityId;

        internal CommodityFactory()
        {
            // Starting at -1 and incrementing before use makes the first id 0, then 1, 2 and so
            // on.
            m_lastCommodityId = -1;
        }

        ICommodity ICommodityFactory.Create(IGood good)
        {
            ICommodityQuantity quantity = CommodityQuantitiesPresets.Generators[good].Invoke();
            IPrice price = PriceFactory.Create(good);
            m_lastCommodityId++;
            ICommodity commodity = new Commodity(good, price, quantity, m_lastCommodityId);
            return commodity;
        }
    }
}
