/*
 * Splits a rectangle into equal-width columns, one per item, and builds a renderable for each item
 * through the supplied generator. The results are returned chained in item order.
 */
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Sets
{
    internal static class SetFactory
    {
        internal static IRenderable Create<T>(Rectangle where, IEnumerable<T> items,
            Func<T, Rectangle, IRenderable> renderableGenerator)
        {
            T[] setItems = items.ToArray();
            int numberItems = setItems.Length;
            // Uses integer division, and with no items this divides by zero and throws.
            int entryWidthIncludingPadding = where.Width / numberItems;
            const int PADDING = 6;
            List<IRenderable> renderables = new List<IRenderable>();
            for (int i = 0; i < setItems.Length; i++)
            {
                T t = setItems[i];
                // A default-valued item (null for reference types) gets a NullRenderable, so its
                // column stays empty and the items after it keep their positions.
                if (EqualityComparer<T>.Default.Equals(t, default(T)))
                {
                    renderables.Add(NullRenderable.Instance);
                }
                else
                {
                    // Each column is shrunk by PADDING, 3 pixels on each side. For example, width
                    // 600 with 4 items gives 150-wide columns, so item 1 is drawn at Left+153 and
                    // is 144 pixels wide.
                    Rectangle thisWhere = new Rectangle(where.Left + i * entryWidthIncludingPadding + PADDING / 2,
                        where.Top, entryWidthIncludingPadding - PADDING, where.Height);
                    IRenderable eventualRenderable = renderableGenerator(t, thisWhere);
                    renderables.Add(eventualRenderable);
                }
            }
            IRenderable chainedRenderable = new ChainedRenderable(renderables);
            return chainedRenderable;
        }
    }
}
