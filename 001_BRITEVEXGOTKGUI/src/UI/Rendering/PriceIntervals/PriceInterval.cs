using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.Core.Economies.Prices;
using BRITEVEX.GOTK.GUI.FrameContexts;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.PriceIntervals
{
    /// <summary>
    ///     Intended to be used immediate in addition to other renderables, not within sets or any similar things.
    /// </summary>
    internal sealed class PriceInterval : IRenderable
    {
        /// <summary>
        /// Draws a price range at a fixed position.
        /// </summary>
        private readonly PriceIntervalRenderer m_priceRenderer;
        private readonly IPriceBoundaries m_priceBoundaries;
        private readonly Rectangle m_position;

        internal PriceInterval(PriceIntervalRenderer priceRenderer, 
            IPriceBoundaries priceBoundaries, Rectangle position)
        {
            m_priceRenderer = priceRenderer;
            m_priceBoundaries = priceBoundaries;
            m_position = position;
        }

        /// <summary>
        /// The transformation, the input flag and the frame context are ignored, so the interval is
        /// always drawn at its stored position.
        /// </summary>
        void IRenderable.Render(Matrix transformation, bool suppressInput, IFrameContext frameContext)
        {
            m_priceRenderer.Render(m_position, m_priceBoundaries);
        }
    }
}
