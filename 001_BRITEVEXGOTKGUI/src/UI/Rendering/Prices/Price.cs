using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.GUI.FrameContexts;
using System;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Prices
{
    /// <summary>
    /// A price to render.
    /// </summary>
    internal sealed class Price : IRenderable
    {
        /// <summary>
        /// The price is read again on every render, so the value shown follows the latest economy
        /// value without the position or label being rebuilt.
        /// </summary>
        private readonly PriceRenderer m_priceRenderer;
        private readonly Func<int> m_priceGetter;
        private readonly Rectangle m_position;
        private readonly bool m_showEachLabel;

        /// <summary>
        /// Constructs a new Price instance.
        /// </summary>
        /// <param name="priceRenderer">A price renderer instance.</param>
        /// <param name="priceGetter">A function to get the current price of the desired commodity.</param>
        /// <param name="position">The position to render the price at.</param>
        /// <param name="showEachLabel">Is "each" shown?</param>
        internal Price(
            PriceRenderer priceRenderer,
            Func<int> priceGetter,
            Rectangle position,
            bool showEachLabel)
        {
            m_priceRenderer = priceRenderer;
            m_priceGetter = priceGetter;
            m_position = position;
            m_showEachLabel = showEachLabel;
        }

        /// <see cref="IRenderable.Render"/>
        void IRenderable.Render(Matrix transformation, bool suppressInput, IFrameContext frameContext)
        {
            m_priceRenderer.Render(m_position, m_priceGetter.Invoke(), m_showEachLabel);
        }
    }
}
