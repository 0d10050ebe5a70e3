/*
 * Creates Price renderables that all share one PriceRenderer, passing the price getter, position
 * and label flag through unchanged.
 */
using Microsoft.Xna.Framework;
using System;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Prices
{
    internal sealed class PriceFactory : IPriceFactory
    {
        private readonly PriceRenderer m_renderer;

        internal PriceFactory(PriceRenderer renderer)
        {
            m_renderer = renderer;
        }

        IRenderable IPriceFactory.Create(Func<int> priceGetter,
            Rectangle position, bool showEachLabel)
        {
            return new Price(m_renderer, priceGetter, position, showEachLabel);
        }
    }
}
