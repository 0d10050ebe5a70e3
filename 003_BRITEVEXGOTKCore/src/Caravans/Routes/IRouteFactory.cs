/*
 * Prices travel between kingdoms in food, and lists the routes from a source that fit within a
 * food limit.
 */
using BRITEVEX.GOTK.Core.Kingdoms;
using System.Collections.Generic;

namespace BRITEVEX.GOTK.Core.Caravans.Routes
{
    internal interface IRouteFactory
    {
        IEnumerable<IRoute> GetReachableRoutes(IKingdom sourceKingdom, int maxFoodCost, double foodCostPerDistance);

        int CalculateTravelCost(IKingdom source, IKingdom destination, double foodCostPerDistance);
    }
}
