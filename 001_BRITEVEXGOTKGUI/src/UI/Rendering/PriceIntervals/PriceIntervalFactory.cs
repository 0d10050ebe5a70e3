/*
 * Creates a PriceInterval renderable for given price boundaries and position. Every interval it
 * creates shares the one PriceIntervalRenderer passed to the constructor.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.Core.Economies.Prices;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.PriceIntervals
{
    internal sealed class PriceIntervalFactory : IPriceIntervalFactory
    {
        private readonly PriceIntervalRenderer m_renderer;

        internal PriceIntervalFactory(PriceIntervalRenderer renderer)
        {
            m_renderer = renderer;
        }

        IRenderable IPriceIntervalFactory.Create(IPriceBoundaries priceBoundaries, Rectangle position)
        {
            return new PriceInterval(m_renderer, priceBoundaries, position);
        }
    }
}
