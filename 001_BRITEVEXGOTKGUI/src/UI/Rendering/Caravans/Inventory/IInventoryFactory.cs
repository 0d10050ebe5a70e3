/*
 * Creates a renderable showing a caravan's inventory inside the given rectangle.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.GUI.CoreExtensions.Caravans;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.Inventory
{
    internal interface IInventoryFactory
    {
        IRenderable Create(
            Rectangle where,
            IFreeRangeCaravan caravan);
    }
}
