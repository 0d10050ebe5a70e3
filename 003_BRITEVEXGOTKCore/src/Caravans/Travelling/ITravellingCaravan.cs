/*
 * Tracks the caravan's current kingdom, lists reachable routes, costs a trip to a kingdom, and
 * travels along a route.
 */
using System.Collections.Generic;
using BRITEVEX.GOTK.Core.Caravans.Routes;
using BRITEVEX.GOTK.Core.Kingdoms;

namespace BRITEVEX.GOTK.Core.Caravans.Travelling
{
    public interface ITravellingCaravan
    {
        IKingdom CurrentKingdom { get; }

        IEnumerable<IRoute> GetReachableRoutes();

        int CalculateCostToTravelTo(IKingdom kingdom);

        void TravelVia(IRoute route);
    }
}
