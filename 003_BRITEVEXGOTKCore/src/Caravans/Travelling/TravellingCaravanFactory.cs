/*
 * Builds a travelling caravan whose food cost per unit of distance comes from a purebred-horses
 * handler. The handler is seeded with the base cost constant and the upgrades.
 */
using BRITEVEX.GOTK.Core.Caravans.FoodGoldStore;
using BRITEVEX.GOTK.Core.Caravans.Routes;
using BRITEVEX.GOTK.Core.Caravans.Upgrading;
using BRITEVEX.GOTK.Core.Caravans.Upgrading.Handlers;
using BRITEVEX.GOTK.Core.Kingdoms;
using System.Collections.Generic;

namespace BRITEVEX.GOTK.Core.Caravans.Travelling
{
    internal static class TravellingCaravanFactory
    {
        internal static ITravellingCaravan Create(IRouteFactory routeFactory, IFoodGoldStore foodGoldStore, IKingdom initialKingdom, IEnumerable<IKingdom> availableKingdoms, IEnumerable<IUpgrade> upgrades)
        {
            PurebredHorsesHandler purebredHorsesHandler = new PurebredHorsesHandler(Constants.CARAVAN_FOOD_COST_PER_UNIT_OF_DISTANCE, upgrades);
            // The caravan receives a delegate rather than a number, so each use asks the same
            // handler again instead of fixing the cost at creation.
            return new TravellingCaravan(routeFactory, foodGoldStore, initialKingdom, () => purebredHorsesHandler.GetModifiedValue(), availableKingdoms);
        }
    }
}
