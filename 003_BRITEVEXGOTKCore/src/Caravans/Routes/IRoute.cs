/*
 * A destination kingdom paired with the food needed to reach it.
 */
using BRITEVEX.GOTK.Core.Kingdoms;

namespace BRITEVEX.GOTK.Core.Caravans.Routes
{
    public interface IRoute
    {
        IKingdom Destination { get; }

        int FoodCostToDestination { get; }
    }
}
