/*
 * Builds a set renderable of goods from arbitrary items. SetFactory assigns each item a rectangle
 * inside the given area, and the generator turns it into a good by converting the item to an
 * IGood. The generator also passes a closure, so the item's quantity is read through the getter
 * whenever the good asks rather than once here.
 */
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;
using BRITEVEX.GOTK.Core.Economies.Goods;
using BRITEVEX.GOTK.GUI.UI.Rendering.Sets;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Goods.GoodsSet
{
    internal static class GoodsSetFactory
    {
        internal static IRenderable Create<T>(
            IGoodFactory goodFactory,
            Rectangle where,
            IEnumerable<T> items,
            Func<T, IGood> genericToGoodConverter,
            Func<T, int> genericQuantityGetter)
        {
            Func<T, Rectangle, IRenderable> generator = (item, position) =>
            {
                var good = goodFactory.Create(
                    () => genericQuantityGetter(item),
                    genericToGoodConverter(item),
                    position);
                return good;
            };

            var set = SetFactory.Create<T>(where, items, generator);

            return set;
        }
    }
}
