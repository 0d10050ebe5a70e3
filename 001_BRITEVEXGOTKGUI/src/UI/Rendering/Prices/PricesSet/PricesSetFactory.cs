/*
 * Lays out one price per item across a rectangle by combining SetFactory's layout with the price
 * factory. Each price reads its value through a getter bound to its own item, and showEachLabel is
 * always true.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.GUI.UI.Rendering.Sets;
using System;
using System.Collections.Generic;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Prices.PricesSet
{
    internal static class PricesSetFactory
    {
        internal static IRenderable Create<T>(IPriceFactory priceFactory,
            Rectangle where, IEnumerable<T> items, Func<T, int> genericPriceGetter)
        {
            Func<T, Rectangle, IRenderable> renderableGenerator = (item, position) =>
                priceFactory.Create(() => genericPriceGetter(item), position, true);
            IRenderable eventualRenderable = SetFactory.Create(where, items, renderableGenerator);
            return eventualRenderable;
        }
    }
}
