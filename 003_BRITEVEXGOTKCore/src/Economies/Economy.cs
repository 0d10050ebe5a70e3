/*
 * Keeps an economy's goods and every commodity it has created, so that price fluctuation and stock
 * replenishment can be applied to all of them at once. Commodities are built by the injected
 * factory and recorded in creation order. Only commodities made through CreateCommodity take part
 * in these bulk updates.
 */
using System.Collections.Generic;

using BRITEVEX.GOTK.Core.Economies.Commodities;
using BRITEVEX.GOTK.Core.Economies.Goods;

namespace BRITEVEX.GOTK.Core.Economies
{
    internal sealed class Economy : IEconomy
    {
        private readonly IEnumerable<IGood> m_goods;

        /// <summary>
        /// Grows with each CreateCommodity call; nothing here removes entries.
        /// </summary>
        private readonly List<ICommodity> m_commodities;

        private readonly ICommodityFactory m_commodityFactory;

        internal Economy(IEnumerable<IGood> goods, ICommodityFactory commodityFactory)
        {
            m_commodityFactory = commodityFactory;
            
            m_goods = goods;

            m_commodities = new List<ICommodity>();
        }

        IEnumerable<IGood> IEconomy.Goods { get { return m_goods; } }

        ICommodity IEconomy.CreateCommodity(IGood good)
        {
            var commodity = m_commodityFactory.Create(good);

            m_commodities.Add(commodity);

            return commodity;
        }

        void IEconomy.FluctuatePrices()
        {
            foreach (var commodity in m_commodities)
            {
                commodity.Price.AttemptToFluctuate();
            }
        }

        void IEconomy.ReplenishQuantities()
        {
            foreach (var commodity in m_commodities)
            {
                commodity.Quantity.AttemptToReplenish();
            }
        }
    }
}
