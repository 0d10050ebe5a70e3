/*
 * Bundles a caravan's food-and-gold store with its travelling, trading and upgrading parts, and
 * hands each one out unchanged through ICaravan. This lets code such as the event implementations
 * reach every part from a single object.
 */
using BRITEVEX.GOTK.Core.Caravans.FoodGoldStore;
using BRITEVEX.GOTK.Core.Caravans.Trading;
using BRITEVEX.GOTK.Core.Caravans.Travelling;
using BRITEVEX.GOTK.Core.Caravans.Upgrading;

namespace BRITEVEX.GOTK.Core.Caravans
{
    internal sealed class Caravan : ICaravan
    {
        private readonly IFoodGoldStore m_foodGoldStore;
        private readonly ITravellingCaravan m_travellingCaravan;
        private readonly ITradingCaravan m_tradingCaravan;
        private readonly IUpgradingCaravan m_upgradingCaravan;

        /// <summary>
        /// Stores the four parts as given. Nothing is checked for null, so a missing part only
        /// shows up when a caller reads it.
        /// </summary>
        internal Caravan(IFoodGoldStore foodGoldStore, ITravellingCaravan travellingCaravan, ITradingCaravan tradingCaravan, IUpgradingCaravan upgradingCaravan)
        {
            m_foodGoldStore = foodGoldStore;
            m_travellingCaravan = travellingCaravan;
            m_tradingCaravan = tradingCaravan;
            m_upgradingCaravan = upgradingCaravan;
        }

        IFoodGoldStore ICaravan.FoodGoldStore
        {
            get { return m_foodGoldStore; }
        }

        ITravellingCaravan ICaravan.Travelling
        {
            get { return m_travellingCaravan; }
        }

        ITradingCaravan ICaravan.Trading
        {
            get { return m_tradingCaravan; }
        }

        IUpgradingCaravan ICaravan.Upgrading
        {
            get { return m_upgradingCaravan; }
        }
    }
}
