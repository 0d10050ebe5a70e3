/*
 * Creates Influence renderables for a caravan at a given rectangle. The factory keeps a button
 * factory, a price factory, a kingdom adapter, a dialog factory, a mouse state provider and a text
 * renderer. It hands those same instances to every Influence it creates, so all of them reuse the
 * shared services. Callers supply only the position and the caravan.
 */
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms.Adapter;
using BRITEVEX.GOTK.GUI.Input;
using BRITEVEX.GOTK.GUI.UI.Rendering.Buttons;
using BRITEVEX.GOTK.GUI.UI.Rendering.Dialogs;
using BRITEVEX.GOTK.GUI.UI.Rendering.Prices;
using BRITEVEX.GOTK.GUI.UI.Rendering.Text;
using Microsoft.Xna.Framework;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.Influence
{
    internal sealed class InfluenceFactory : IInfluenceFactory
    {
        private readonly IButtonFactory m_buttonFactory;
        private readonly IPriceFactory m_priceFactory;
        private readonly IKingdomToVisibleKingdomAdapter m_kingdomAdapter;
        private readonly IMouseStateProvider m_mouseStateProvider;
        private readonly TextRectangleRenderer m_textRenderer;
        private readonly IDialogFactory m_dialogFactory;

        internal InfluenceFactory(IButtonFactory buttonFactory, IPriceFactory priceFactory,
            IKingdomToVisibleKingdomAdapter kingdomAdapter, IDialogFactory dialogFactory, 
            IMouseStateProvider mouseStateProvider, TextRectangleRenderer textRenderer)
        {
            m_buttonFactory = buttonFactory;
            m_priceFactory = priceFactory;
            m_kingdomAdapter = kingdomAdapter;
            m_mouseStateProvider = mouseStateProvider;
            m_textRenderer = textRenderer;
            m_dialogFactory = dialogFactory;
        }

        /// <summary>
        /// The caravan here is the core ICaravan, not the GUI-side IFreeRangeCaravan that the
        /// inventory factory takes. Any new dependency must be threaded through both this
        /// constructor and the Influence one.
        /// </summary>
        IRenderable IInfluenceFactory.Create(Rectangle where, ICaravan caravan)
        {
            return new Influence(m_buttonFactory, m_priceFactory, where, caravan,
                m_kingdomAdapter, m_dialogFactory, m_mouseStateProvider, m_textRenderer);
        }
    }
}
