/*
 * Creates a renderable for food and gold, read through getters that may return null.
 */
using Microsoft.Xna.Framework;
using System;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.FoodGold
{
    internal interface IFoodGoldFactory
    {
        IRenderable Create(
            Rectangle position,
            Func<int?> foodGetter,
            Func<int?> goldGetter);
    }
}
