/*
 * Turns a core kingdom into a detailed-kingdom renderable. It adapts the kingdom to its visible
 * form and hands that, with the shared layout, crest, scroll and description renderers, to
 * DetailedKingdom. One factory holds one set of renderers, so every kingdom it creates draws
 * through the same instances.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.Core.Kingdoms;
using BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms.Adapter;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.Detailed
{
    /// <summary>
    /// Creates detailed kingdoms, finding the drawable form of each core kingdom through the
    /// adapter.
    /// </summary>
    internal sealed class DetailedKingdomFactory : IDetailedKingdomFactory
    {
        private readonly IKingdomToVisibleKingdomAdapter m_kingdomAdapter;
        private readonly LayoutRenderer m_layoutRenderer;
        private readonly CrestRenderer m_crestRenderer;
        private readonly ScrollRenderer m_scrollRenderer;
        private readonly DescriptionRenderer m_descriptionRenderer;

        internal DetailedKingdomFactory(
            IKingdomToVisibleKingdomAdapter kingdomAdapter,
            LayoutRenderer layoutRenderer,
            CrestRenderer crestRenderer,
            ScrollRenderer scrollRenderer,
            DescriptionRenderer descriptionRenderer)
        {
            m_kingdomAdapter = kingdomAdapter;
            m_layoutRenderer = layoutRenderer;
            m_crestRenderer = crestRenderer;
            m_scrollRenderer = scrollRenderer;
            m_descriptionRenderer = descriptionRenderer;
        }

        IRenderable IDetailedKingdomFactory.Create(IKingdom kingdom, Rectangle position, bool showDescription)
        {
            // Adapt runs on every Create call; the position and the description flag pass straight
            // through.
            return new DetailedKingdom(
                m_kingdomAdapter.Adapt(kingdom),
                m_layoutRenderer,
                m_crestRenderer,
                m_scrollRenderer,
                position,
                m_descriptionRenderer,
                showDescription);
        }
    }
}
