/*
 * Creates a renderable for a caravan's influence inside the given rectangle.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.Core.Caravans;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.Influence
{
    internal interface IInfluenceFactory
    {
        IRenderable Create(
            Rectangle where,
            ICaravan caravan);
    }
}
