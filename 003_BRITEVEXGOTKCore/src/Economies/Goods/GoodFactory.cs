/*
 * Returns the preset goods wrapped in a read-only collection, so callers cannot add or remove
 * entries through it.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

using BRITEVEX.GOTK.Core.Economies.Goods.Presets;

namespace BRITEVEX.GOTK.Core.Economies.Goods
{
    internal static class GoodFactory
    {
        internal static IEnumerable<IGood> Create()
        {
            var goods = new ReadOnlyCollection<IGood>(GoodsPresets.ALL_GOODS);

            return goods;
        }
    }
}
