/*
 * Creates a price renderable that reads the price through a getter, with labels shown by default.
 */
using Microsoft.Xna.Framework;
using System;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Prices
{
    internal interface IPriceFactory
    {
        IRenderable Create(Func<int> priceGetter, Rectangle position, bool showEachLabel = true);
    }
}
