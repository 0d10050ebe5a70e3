/*
 * Creates a renderable for buying one upgrade for a caravan, placed at the given rectangle.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Caravans.Upgrading;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.Upgrades.Buy
{
    internal interface IBuyFactory
    {
        IRenderable Create(
            IUpgrade upgrade,
            ICaravan caravan,
            Rectangle position);
    }
}
