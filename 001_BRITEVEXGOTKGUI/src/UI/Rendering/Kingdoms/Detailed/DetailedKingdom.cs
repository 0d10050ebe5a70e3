/*
 * Draws the enlarged view of one kingdom. Its layout fills the stored rectangle, a 35-pixel name
 * scroll sits directly above it, and the crest is placed just past its right edge. A description
 * box can optionally go under the crest. Every position comes from the rectangle given at
 * construction, and mouse input is ignored.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms;
using BRITEVEX.GOTK.GUI.FrameContexts;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.Detailed
{
    internal sealed class DetailedKingdom : IRenderable
    {
        private readonly IVisibleKingdom m_kingdom;
        private readonly LayoutRenderer m_layoutRenderer;
        private readonly CrestRenderer m_crestRenderer;
        private readonly ScrollRenderer m_scrollRenderer;
        private readonly DescriptionRenderer m_descriptionRenderer;
        private readonly Rectangle m_position;
        private readonly bool m_renderDescription;

        internal DetailedKingdom(
            IVisibleKingdom kingdom,
            LayoutRenderer layoutRenderer,
            CrestRenderer crestRenderer,
            ScrollRenderer scrollRenderer,
            Rectangle position,
            DescriptionRenderer descriptionRenderer,
            bool renderDescription)
        {
            m_kingdom = kingdom;
            m_layoutRenderer = layoutRenderer;
            m_crestRenderer = crestRenderer;
            m_position = position;
            m_scrollRenderer = scrollRenderer;
            m_descriptionRenderer = descriptionRenderer;
            m_renderDescription = renderDescription;
        }

        void IRenderable.Render(Matrix transformation, bool suppressInput, IFrameContext frameContext)
        {
            m_layoutRenderer.Render(m_position, m_kingdom);

            // The crest is a square half the height of the kingdom area; for example, a 200-high
            // area gives a 100x100 crest.
            var crestSizeWidthHeight = (int)(m_position.Height * 0.5);

            // scroll
            int textAreaHeight = 35;
            // The scroll lies entirely above m_position, running from Top-35 to Top at the same
            // width.
            var scrollPosition = new Rectangle(m_position.Left, m_position.Top - textAreaHeight, m_position.Width, textAreaHeight);
            m_scrollRenderer.Render(scrollPosition, m_kingdom.Name);

            // crest
            var crestPosition = new Rectangle(m_position.Right, m_position.Top - 40, crestSizeWidthHeight, crestSizeWidthHeight);
            // The crest starts at the area's right edge, 40 pixels above its top, so it sits
            // beside the scroll and outside the area on the right.
            m_crestRenderer.Render(crestPosition, m_kingdom.Crest, m_kingdom.IsInfluenced);

            // description
            if (m_renderDescription)
            {
                // The description sits 6 pixels right of the area's edge, under the crest, as tall
                // as the crest and 4/3 as wide. With a 100-pixel crest it is 133x100 by integer
                // division.
                var descriptionPosition = new Rectangle(m_position.Right + 6, crestPosition.Bottom, crestSizeWidthHeight * 4 / 3, crestSizeWidthHeight);
                m_descriptionRenderer.Render(descriptionPosition, m_kingdom.Description);
            }
        }
    }
}
