/*
 * Creates a renderable for buying food for a given caravan, at a given position.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.GUI.CoreExtensions.Caravans;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.FoodPurchasing
{
    internal interface IFoodPurchasingFactory
    {
        IRenderable Create(
            Rectangle position,
            IFreeRangeCaravan caravan);
    }
}
