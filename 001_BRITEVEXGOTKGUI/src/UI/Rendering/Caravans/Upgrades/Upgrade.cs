/*
 * Draws one caravan upgrade tile and, while the mouse hovers over it, queues a dark popout dialog
 * showing the upgrade's description. The popout's rectangle and dialog are computed once, in the
 * constructor. Each Render call draws the tile with the current quantity from the getter, then
 * checks input. On hover, it hands a drawing action to the frame context instead of drawing the
 * popout inline.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using BRITEVEX.GOTK.Core.Caravans.Upgrading;
using BRITEVEX.GOTK.GUI.FrameContexts;
using BRITEVEX.GOTK.GUI.Input;
using BRITEVEX.GOTK.GUI.UI.Rendering.Dialogs;
using BRITEVEX.GOTK.GUI.UI.Rendering.Text;
using System;
using BRITEVEX.GOTK.GUI.Configuration;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.Upgrades
{
    internal sealed class Upgrade : IRenderable
    {
        private readonly TextRectangleRenderer m_textRenderer;
        private readonly UpgradeRenderer m_upgradeRenderer;
        private readonly IUpgrade m_upgrade;
        private readonly Rectangle m_position;
        private readonly IMouseStateProvider m_mouseStateProvider;
        private readonly IDialogFactory m_dialogFactory;
        private readonly Func<int> m_quantityGetter;
        private readonly bool m_showOutOf;
        private readonly IRenderable m_popout;
        private readonly Rectangle m_popoutPosition;

        internal Upgrade(
            TextRectangleRenderer textRenderer,
            UpgradeRenderer upgradeRenderer,
            IUpgrade upgrade,
            Rectangle position,
            IMouseStateProvider mouseStateProvider,
            IDialogFactory dialogFactory,
            Func<int> quantityGetter,
            bool showOutOf)
        {
            m_textRenderer = textRenderer;
            m_upgradeRenderer = upgradeRenderer;
            m_upgrade = upgrade;
            m_position = position;
            m_mouseStateProvider = mouseStateProvider;
            m_dialogFactory = dialogFactory;
            m_quantityGetter = quantityGetter;
            m_showOutOf = showOutOf;

            // The popout is 250 by 150 and starts at the tile's horizontal centre. If that would
            // run past the window's right edge, it is moved 250 left, so its right edge lands on
            // the centre instead.
            var popoutWidth = 250;
            var popoutHeight = 150;
            var centreX = m_position.Left + (int)(0.5 * m_position.Width);
            if ((centreX + popoutWidth) > Screen.WINDOW_WIDTH)
            {
                centreX -= popoutWidth;
            }
            // The top is chosen so the popout's bottom edge sits on the tile's vertical centre: a
            // tile with Top 400 and Height 60 gives 400 - 150 + 30 = 280, ending at 430.
            m_popoutPosition = new Rectangle(
                centreX,
                (m_position.Top - popoutHeight) + (int)(0.5 * m_position.Height),
                popoutWidth,
                popoutHeight);
            m_popout = m_dialogFactory.Create(DialogStyle.Dark, m_popoutPosition);
        }

        void IRenderable.Render(
            Matrix transformation,
            bool suppressInput,
            IFrameContext frameContext)
        {
            // The tile is drawn before any input check, so it still appears when input is
            // suppressed or no mouse state is available; only the popout depends on them.
            m_upgradeRenderer.Render(m_position, m_upgrade, m_quantityGetter(), m_showOutOf);

            if (suppressInput)
            {
                return;
            }

            MouseState state;
            if (!m_mouseStateProvider.TryGetState(out state))
            {
                return;
            }

            if (state.IsInside(m_position, transformation))
            {
                Action popoutAction = () =>
                {
                    m_popout.Render(transformation, suppressInput, frameContext);
                    // A 15-pixel inset on every side leaves a 220 by 120 box for the description
                    // text.
                    var margin = 15;
                    var boundingBox = new Rectangle(
                        m_popoutPosition.Left + margin,
                        m_popoutPosition.Top + margin,
                        m_popoutPosition.Width - (2 * margin),
                        m_popoutPosition.Height - (2 * margin));
                    m_textRenderer.Render(
                        boundingBox,
                        m_upgrade.Description,
                        Color.White,
                        Size.Small);
                };

                frameContext.AddPostRenderAction(popoutAction);
            }
        }
    }
}
