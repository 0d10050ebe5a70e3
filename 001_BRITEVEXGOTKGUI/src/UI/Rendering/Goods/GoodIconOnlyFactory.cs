/*
 * Builds good renderables that show only the good's icon, sharing a single GoodRenderer across
 * everything it creates.
 */
using System;
using BRITEVEX.GOTK.Core.Economies.Goods;
using Microsoft.Xna.Framework;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Goods
{
    internal sealed class GoodIconOnlyFactory : IGoodFactory
    {
        private readonly GoodRenderer m_renderer;

        internal GoodIconOnlyFactory(GoodRenderer renderer)
        {
            m_renderer = renderer;
        }
        
        /// <summary>
        /// The quantity getter is ignored. A new GoodIconOnly is created on each call.
        /// </summary>
        IRenderable IGoodFactory.Create(Func<int> quantityGetter, IGood good, Rectangle position)
        {
            return new GoodIconOnly(m_renderer, good, position);
        }
    }
}
