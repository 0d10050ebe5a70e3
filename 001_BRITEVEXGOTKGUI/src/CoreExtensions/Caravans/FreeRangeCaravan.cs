using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Caravans.FoodGoldStore;
using BRITEVEX.GOTK.Core.Caravans.Routes;
using BRITEVEX.GOTK.Core.Caravans.Trading;
using BRITEVEX.GOTK.Core.Caravans.Travelling;
using BRITEVEX.GOTK.Core.Caravans.Upgrading;
using BRITEVEX.GOTK.Core.Kingdoms;
using BRITEVEX.GOTK.GUI.UI.Orientations;
using System;
using System.Linq;

namespace BRITEVEX.GOTK.GUI.CoreExtensions.Caravans
{
    /// <summary>
    /// A caravan that also makes its trip across the world map: the move between kingdoms
    /// happens in the core at once, and the caravan then walks there a fixed step a frame.
    /// </summary>
    internal sealed class FreeRangeCaravan : IFreeRangeCaravan
    {
        /// <summary>
        /// How far the caravan moves on the map each frame.
        /// </summary>
        private const float STEP = 4f;

        private readonly ICaravan m_caravan;
        private readonly Action m_economyFluctuator;

        private Vector2 m_location;
        private Vector2 m_source;
        private Vector2 m_destination;
        private Orientation m_orientation;
        private bool m_isTravelling;
        private bool m_hasPassedHalfway;

        internal FreeRangeCaravan(ICaravan caravan, Action economyFluctuator)
        {
            m_caravan = caravan;
            m_economyFluctuator = economyFluctuator;
            m_location = LocationOf(caravan.Travelling.CurrentKingdom);
        }

        IUpgradingCaravan ICaravan.Upgrading
        {
            get { return m_caravan.Upgrading; }
        }

        ITravellingCaravan ICaravan.Travelling
        {
            get { return m_caravan.Travelling; }
        }

        ITradingCaravan ICaravan.Trading
        {
            get { return m_caravan.Trading; }
        }

        IFoodGoldStore ICaravan.FoodGoldStore
        {
            get { return m_caravan.FoodGoldStore; }
        }

        Point IFreeRangeCaravan.TravellingLocation
        {
            get { return new Point((int)Math.Round(m_location.X), (int)Math.Round(m_location.Y)); }
        }

        Orientation IFreeRangeCaravan.Orientation
        {
            get { return m_orientation; }
        }

        bool IFreeRangeCaravan.IsTravelling
        {
            get { return m_isTravelling; }
        }

        bool IFreeRangeCaravan.IsInsideCurrentKingdom { get; set; }

        /// <summary>
        /// Only a kingdom among the caravan's reachable routes can be travelled to; for any other
        /// kingdom nothing happens.
        /// </summary>
        void IFreeRangeCaravan.BeginTravelling(IKingdom destination)
        {
            IRoute route = m_caravan.Travelling.GetReachableRoutes().FirstOrDefault(x => x.Destination.Equals(destination));
            if (route == null)
            {
                return;
            }

            m_caravan.Travelling.TravelVia(route);

            m_source = m_location;
            m_destination = LocationOf(destination);
            m_orientation = (m_destination - m_source).ToOrientation();
            m_hasPassedHalfway = false;
            m_isTravelling = true;
        }

        /// <summary>
        /// Moves one step toward the destination, calling the delegate once half the distance is
        /// covered, and fluctuating the economy on arrival.
        /// </summary>
        void IFreeRangeCaravan.Run(Action additionalHalfwayTravelDistanceDelegate)
        {
            if (!m_isTravelling)
            {
                return;
            }

            Vector2 remaining = m_destination - m_location;
            if (remaining.Length() <= STEP)
            {
                m_location = m_destination;
            }
            else
            {
                remaining.Normalize();
                m_location += remaining * STEP;
            }

            float total = (m_destination - m_source).Length();
            if (!m_hasPassedHalfway && (m_location - m_source).Length() >= total / 2)
            {
                m_hasPassedHalfway = true;
                additionalHalfwayTravelDistanceDelegate();
            }

            if (m_location == m_destination)
            {
                m_isTravelling = false;
                m_economyFluctuator();
            }
        }

        private static Vector2 LocationOf(IKingdom kingdom)
        {
            return new Vector2((float)kingdom.Location.X, (float)kingdom.Location.Y);
        }
    }
}
