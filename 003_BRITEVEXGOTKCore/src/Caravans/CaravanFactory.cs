/*
 * Assembles a caravan from four parts that all share one food-and-gold store. A route factory is
 * built from the available kingdoms for travelling, and the trading part gets the economy and a
 * fresh inventory item factory. The upgrading part has to be created before the travelling part,
 * because travelling is given its Upgrades.
 */
using System.Collections.Generic;
using BRITEVEX.GOTK.Core.Caravans.FoodGoldStore;
using BRITEVEX.GOTK.Core.Caravans.Routes;
using BRITEVEX.GOTK.Core.Caravans.Trading;
using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
using BRITEVEX.GOTK.Core.Caravans.Upgrading;
using BRITEVEX.GOTK.Core.Caravans.Travelling;
using BRITEVEX.GOTK.Core.Economies;
using BRITEVEX.GOTK.Core.Kingdoms;

namespace BRITEVEX.GOTK.Core.Caravans
{
    public static class CaravanFactory
    {
        public static ICaravan Create(IFoodGoldStore foodGoldStore, IKingdom initialKingdom, IEnumerable<IKingdom> availableKingdoms, IEconomy economy)
        {
            IRouteFactory routeFactory = RouteFactoryFactory.Create(availableKingdoms);

            IUpgradingCaravanFactory upgradingCaravanFactory = UpgradingCaravanFactoryFactory.Create();
            IUpgradingCaravan upgradingCaravan = upgradingCaravanFactory.Create(foodGoldStore);

            // Travelling receives upgradingCaravan.Upgrades, so moving this call above the
            // upgrading caravan's creation would not compile.
            ITravellingCaravan travellingCaravan = TravellingCaravanFactory.Create(
                routeFactory,
                foodGoldStore, 
                initialKingdom,
                availableKingdoms,
                upgradingCaravan.Upgrades);

            IInventoryItemFactory inventoryItemFactory = InventoryItemFactoryFactory.Create();
            ITradingCaravan tradingCaravan = TradingCaravanFactory.Create(foodGoldStore, economy, inventoryItemFactory);

            return new Caravan(foodGoldStore, travellingCaravan, tradingCaravan, upgradingCaravan);
        }
    }
}
