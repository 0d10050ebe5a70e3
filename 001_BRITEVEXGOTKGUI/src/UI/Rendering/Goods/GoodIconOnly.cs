namespace BRITEVEX.GOTK.GUI.UI.Rendering.Goods
{
    using Microsoft.Xna.Framework;
    using BRITEVEX.GOTK.Core.Economies.Goods;
    using BRITEVEX.GOTK.GUI.FrameContexts;

    /// <summary>
    /// Renders a good, shows only the icon of the good.
    /// </summary>
    internal sealed class GoodIconOnly : IRenderable
    {
        #region Fields

        /// <summary>
        /// The good renderer to be used.
        /// </summary>
        private readonly GoodRenderer m_goodRenderer;

        /// <summary>
        /// The good to be rendered.
        /// </summary>
        private readonly IGood m_good;

        /// <summary>
        /// The position to render the good at.
        /// </summary>
        private readonly Rectangle m_position;

        #endregion

        #region Methods

        /// <summary>
        /// Creates a new GoodIconOnly object.
        /// </summary>
        /// <param name="goodRenderer">The good renderer to be used.</param>
        /// <param name="good">The good to be rendered.</param>
        /// <param name="position">The position to render the good at.</param>
        internal GoodIconOnly(
            GoodRenderer goodRenderer,
            IGood good,
            Rectangle position)
        {
            m_goodRenderer = goodRenderer;
            m_good = good;
            m_position = position;
        }

        /// <summary>
        /// Renders the good.
        /// </summary>
        /// <param name="transformation">The world transformation to use.</param>
        /// <param name="suppressInput">Indicates whether or not input should be suppressed.</param>
        /// <param name="frameContext">The frame context to use.</param>
        void IRenderable.Render(Matrix transformation, bool suppressInput, IFrameContext frameContext)
        {
            // Input and the transformation are ignored: this draws the icon at a fixed position
            // and never reacts to the mouse.
            m_goodRenderer.RenderIcon(m_position, m_good);
        }

        #endregion
    }
}
