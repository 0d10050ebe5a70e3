/*
 * Immutable pairing of a destination kingdom with the food needed to reach it, exposed only
 * through the explicit IRoute members; the constructor stores both values as given, without
 * checking them.
 */
using BRITEVEX.GOTK.Core.Kingdoms;

namespace BRITEVEX.GOTK.Core.Caravans.Routes
{
    internal sealed class Route : IRoute
    {
        #region Private Read-Only Fields

        private readonly IKingdom m_destination;
        private readonly int m_costToDestination;

        #endregion

        #region Internal Constructors

        internal Route(IKingdom destination, int costToDestination)
        {
            m_destination = destination;
            m_costToDestination = costToDestination;
        }

        #endregion

        #region IRoute Members

        IKingdom IRoute.Destination
        {
            get { return m_destination; }
        }

        int IRoute.FoodCostToDestination
        {
            get { return m_costToDestination; }
        }

        #endregion
    }
}
