/*
 * Creates a renderable for a kingdom at a position, showing its description unless told not to.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.Core.Kingdoms;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.Detailed
{
    internal interface IDetailedKingdomFactory
    {
        IRenderable Create(IKingdom kingdom, Rectangle position, bool showDescription = true);
    }
}
