/*
 * Creates a renderable for a good at a position, reading its quantity through a getter.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.Core.Economies.Goods;
using System;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Goods
{
    internal interface IGoodFactory
    {
        IRenderable Create(
            Func<int> quantityGetter,
            IGood good,
            Rectangle position);
    }
}
