/*
 * Turns the kingdoms given at construction into routes from a source kingdom. Each route is priced
 * by converting distance to food, and the price is halved when the source is influenced. The
 * routes are then filtered to active kingdoms, other than the source, that fit the food limit.
 */
using BRITEVEX.GOTK.Core.Kingdoms;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRITEVEX.GOTK.Core.Caravans.Routes
{
    internal sealed class RouteFactory : IRouteFactory
    {
        private readonly IEnumerable<IKingdom> m_availableKingdoms;

        internal RouteFactory(IEnumerable<IKingdom> availableKingdoms)
        {
            m_availableKingdoms = availableKingdoms;
        }

        IEnumerable<IRoute> IRouteFactory.GetReachableRoutes(IKingdom sourceKingdom, int maxFoodCost, double foodCostPerDistance)
        {
            IRouteFactory @this = this;
            // The query is lazy, so the kingdom list, IsActive and IsInfluenced are read each time
            // the result is enumerated, not when this method returns.
            IEnumerable<IRoute> routes = m_availableKingdoms.Select(k => new Route(k, @this.CalculateTravelCost(sourceKingdom, k, foodCostPerDistance)));
            Func<IRoute, bool> isNotSourceKingdom = x => !x.Destination.Equals(sourceKingdom);
            // The limit is inclusive: with 40 food, a route costing exactly 40 is kept.
            Func<IRoute, bool> restrictedByMaxFoodCost = x => x.FoodCostToDestination <= maxFoodCost;
            return routes.Where(x => x.Destination.IsActive)
                         .Where(isNotSourceKingdom)
                         .Where(restrictedByMaxFoodCost);
                        
        }

        int IRouteFactory.CalculateTravelCost(IKingdom sourceKingdom, IKingdom destinationKingdom, double foodCostPerDistance)
        {
            double distance = sourceKingdom.DistanceTo(destinationKingdom);
            int cost = DistanceToFoodCostConverter.Convert(distance, foodCostPerDistance);
            
            if (sourceKingdom.IsInfluenced)
            {
                // Integer division rounds down after conversion: a cost of 7 becomes 3, and a cost
                // of 1 becomes 0.
                cost /= 2;
            }

            return cost;
        }
    }
}
