/*
 * The heading above a kingdom's list of purchasable goods. A 40-pixel crest sits in the top-left
 * corner of the area, moved down 5 pixels, and the "Available for purchase in" text is drawn over
 * the same whole area. The position and kingdom are fixed at construction, and mouse input is
 * ignored.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms;
using BRITEVEX.GOTK.GUI.FrameContexts;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.Commodities
{
    internal sealed class TradedCommoditiesLabel : IRenderable
    {
        private readonly TradedCommoditiesLabelRenderer m_renderer;
        private readonly CrestRenderer m_crestRenderer;
        private readonly Rectangle m_position;
        private readonly IVisibleKingdom m_kingdom;

        internal TradedCommoditiesLabel(
            TradedCommoditiesLabelRenderer renderer,
            CrestRenderer crestRenderer,
            Rectangle position,
            IVisibleKingdom kingdom)
        {
            m_renderer = renderer;
            m_crestRenderer = crestRenderer;
            m_position = position;
            m_kingdom = kingdom;
        }

        void IRenderable.Render(Matrix transformation, bool suppressInput, IFrameContext frameContext)
        {
            const int crestSize = 40;
            // The crest is placed inside m_position, which the text renderer is also given, so the
            // two share the left part of the area.
            var crestPosition = new Rectangle(m_position.Left, m_position.Top + 5, crestSize, crestSize);
            m_crestRenderer.Render(crestPosition, m_kingdom.Crest, m_kingdom.IsInfluenced);
            m_renderer.Render(m_position, m_kingdom.Name);
        }
    }
}
