/*
 * Tracks the kingdom a caravan is in and moves it along routes, paying each route's food cost from
 * the shared food-and-gold store. The food rate per unit of distance is fetched through a delegate
 * on every listing or pricing, so a changed rate takes effect on the next call. The food currently
 * held caps which routes are offered.
 */
using BRITEVEX.GOTK.Core.Caravans.FoodGoldStore;
using BRITEVEX.GOTK.Core.Caravans.Routes;
using BRITEVEX.GOTK.Core.Kingdoms;
using BRITEVEX.GOTK.Core.Utilities.Miscellaneous;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRITEVEX.GOTK.Core.Caravans.Travelling
{
	internal sealed class TravellingCaravan : ITravellingCaravan
	{
        private readonly Func<double> m_foodCostPerUnitOfDistanceGetter;
		private readonly IEnumerable<IKingdom> m_availableKingdoms;
		private readonly IFoodGoldStore m_foodGoldStore;
		private readonly IRouteFactory m_routeFactory;

		private IKingdom m_currentKingdom;

		internal TravellingCaravan(IRouteFactory routeFactory, IFoodGoldStore foodGoldStore, IKingdom initialKingdom, Func<double> foodCostPerUnitOfDistanceGetter, IEnumerable<IKingdom> availableKingdoms)
		{
			m_routeFactory = routeFactory;
			m_foodCostPerUnitOfDistanceGetter = foodCostPerUnitOfDistanceGetter;
			m_availableKingdoms = availableKingdoms;
			m_currentKingdom = initialKingdom;
			m_foodGoldStore = foodGoldStore;
		}

		IKingdom ITravellingCaravan.CurrentKingdom
		{
			get
			{
				return m_currentKingdom;
			}
		}

		IEnumerable<IRoute> ITravellingCaravan.GetReachableRoutes()
		{
			return m_routeFactory.GetReachableRoutes(m_currentKingdom, m_foodGoldStore.Food, m_foodCostPerUnitOfDistanceGetter());
		}

        void ITravellingCaravan.TravelVia(IRoute route)
		{
            // These checks, and those in EnsureCanTravelVia, all run before any food is consumed
            // or the current kingdom changes.
            if (route.Destination.Equals(m_currentKingdom))
			{
				throw new ArgumentException(string.Format("Cannot travel to {0}, as this is the current kingdom", route.Destination.ToString()), "kingdom");
			}

			if (!route.Destination.IsActive)
			{
				throw new ArgumentException("Kingdom is not active", "kingdom");
			}

            EnsureCanTravelVia(route);

            // The route's stored cost is charged as it is, without being recomputed. A route
            // obtained before the caravan moved, or before the rate changed, still charges its old
            // cost.
            m_foodGoldStore.ConsumeFood(route.FoodCostToDestination);
            m_currentKingdom = route.Destination;
		}

        private void EnsureCanTravelVia(IRoute route)
        {
            // Exactly one match is required: a destination missing from the list is rejected, and
            // so is one listed twice.
            if (m_availableKingdoms.Where(k => k.Equals(route.Destination)).Count() != 1)
            {
                throw new ArgumentException(string.Format("{0} is not an available kingdom", route.Destination.ToString()), "route");
            }

            Assertions.AssertNonNegative(m_foodGoldStore.Food - route.FoodCostToDestination, string.Format("{0} food is not enough when {1} is needed", m_foodGoldStore.Food.ToString(), route.FoodCostToDestination.ToString()));
        }

		int ITravellingCaravan.CalculateCostToTravelTo(IKingdom kingdom)
		{
			// Unlike GetReachableRoutes, this applies no check for activity, the same kingdom or
			// food held; it only prices the trip.
			return m_routeFactory.CalculateTravelCost(m_currentKingdom, kingdom, m_foodCostPerUnitOfDistanceGetter());
		}
	}
}
