/*
 * Renders the "Influence Kingdom" button, with its 1000-gold price, for the kingdom the caravan is
 * currently in. Hovering over it queues a tooltip explaining the benefit. Once that kingdom is
 * influenced, the button and price are replaced by a text notice. Clicking calls the kingdom's
 * Influence and then spends the gold from the caravan's store.
 */
using System;
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms;
using BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms.Adapter;
using BRITEVEX.GOTK.GUI.FrameContexts;
using BRITEVEX.GOTK.GUI.Input;
using BRITEVEX.GOTK.GUI.UI.Rendering.Buttons;
using BRITEVEX.GOTK.GUI.UI.Rendering.Dialogs;
using BRITEVEX.GOTK.GUI.UI.Rendering.Prices;
using BRITEVEX.GOTK.GUI.UI.Rendering.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.Influence
{
    internal sealed class Influence : IRenderable
    {
        /// <summary>
        /// The same constant drives the displayed price, the affordability check and the amount
        /// spent, so the three cannot disagree.
        /// </summary>
        private const int INFLUENCE_PRICE = 1000;

        private readonly IRenderable m_button;
        private readonly IRenderable m_price;
        private readonly ICaravan m_caravan;
        private readonly IVisibleKingdom m_currentKingdom;
        private readonly IMouseStateProvider m_mouseStateProvider;
        private readonly TextRectangleRenderer m_textRenderer;
        private readonly IRenderable m_popout;
        private readonly Rectangle m_popoutPosition;
        private readonly Rectangle m_position;
        
        internal Influence(IButtonFactory buttonFactory, IPriceFactory priceFactory, Rectangle where, ICaravan caravan, 
            IKingdomToVisibleKingdomAdapter kingdomAdapter, IDialogFactory dialogFactory, IMouseStateProvider mouseStateProvider,
            TextRectangleRenderer textRenderer)
        {
            // The kingdom is adapted once at construction. The control stays bound to that kingdom
            // even if the caravan later travels on.
            m_currentKingdom = kingdomAdapter.Adapt(caravan.Travelling.CurrentKingdom);
            m_caravan = caravan;
            m_position = where;
            m_mouseStateProvider = mouseStateProvider;
            m_textRenderer = textRenderer;
            m_button = buttonFactory.Create(where, "Influence Kingdom", DoInfluence, ButtonStyle.Buy, CanInfluence, ButtonSound.Default);

            int priceWidth = 90;
            // The price sits just past the button's right edge, 90 pixels wide, and is nudged down
            // 7 pixels.
            m_price = priceFactory.Create(() => INFLUENCE_PRICE, new Rectangle(where.Right - 5, where.Top + 7, priceWidth, where.Height), false);

            // The popout is placed so that its bottom-right corner sits at the button's centre. It
            // is built once here, since the button's position never changes.
            int width = 250;
            int height = 150;
            int left = where.Left + (int)(0.5 * where.Width);
            left -= width;
            m_popoutPosition = new Rectangle(left, where.Top - height + (int)(0.5 * where.Height), width, height);
            m_popout = dialogFactory.Create(DialogStyle.Dark, m_popoutPosition);
        }

        void IRenderable.Render(Matrix transformation, bool suppressInput, IFrameContext frameContext)
        {
            // Checked every frame, so the notice appears on the frame after a successful
            // influence.
            if (!ShowButton())
            {
                m_textRenderer.Render(m_position, "This kingdom has been influenced", Color.Black);
                return;
            }

            m_button.Render(transformation, suppressInput, frameContext);
            m_price.Render(transformation, suppressInput, frameContext);

            if (suppressInput)
                return;

            MouseState mouseState;
            if (!m_mouseStateProvider.TryGetState(out mouseState))
                return;

            // The whole button rectangle counts as the hover area, including when the button is
            // disabled for lack of gold.
            if (mouseState.IsInside(m_position, transformation))
            {
                Action renderAction = () =>
                {
                    m_popout.Render(transformation, suppressInput, frameContext);

                    int smallSize = 15;
                    var textPosition = new Rectangle(m_popoutPosition.Left + smallSize, m_popoutPosition.Top + smallSize, m_popoutPosition.Width - 2 * smallSize, m_popoutPosition.Height - 2 * smallSize);
                    m_textRenderer.Render(textPosition, "Travel food costs are halved whenever departing from an influenced kingdom", Color.White, Size.Small);
                };

                // Deferred so that the popout draws over renderables rendered after this one.
                frameContext.AddPostRenderAction(renderAction, isPriority: false);
            }
        }

        private bool ShowButton()
        {
            return !m_currentKingdom.IsInfluenced;
        }

        private bool CanInfluence()
        {
            // Exactly 1000 gold is enough.
            return m_caravan.FoodGoldStore.Gold >= INFLUENCE_PRICE;
        }
        
        /// <summary>
        /// The kingdom is influenced before the gold is spent. CanInfluence has already gated the
        /// click on there being enough gold.
        /// </summary>
        private void DoInfluence()
        {
            m_currentKingdom.Influence();
            m_caravan.FoodGoldStore.Spend(INFLUENCE_PRICE);
        }
    }
}
