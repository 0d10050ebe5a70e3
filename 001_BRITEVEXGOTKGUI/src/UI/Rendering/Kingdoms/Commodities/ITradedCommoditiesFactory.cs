/*
 * Creates a renderable for a caravan's traded commodities, given an adapter that turns core
 * kingdoms into visible ones.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms.Adapter;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.Commodities
{
    internal interface ITradedCommoditiesFactory
    {
        IRenderable Create(
            Rectangle where,
            ICaravan caravan,
            IKingdomToVisibleKingdomAdapter kingdomAdapter);
    }
}
