/*
 * One clickable line of menu text. Unless input is suppressed, each Render checks the mouse:
 * hovering changes the text colour from gold to tomato, and a completed click inside the item
 * calls the action. The text is then drawn twice, first a black copy moved 3 pixels down and right
 * as a shadow, then the coloured copy on top.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using BRITEVEX.GOTK.Core.Utilities.GOTKRandom;
using BRITEVEX.GOTK.GUI.FrameContexts;
using BRITEVEX.GOTK.GUI.Input;
using BRITEVEX.GOTK.GUI.UI.Rendering.Text;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Menus
{
    internal sealed class MenuItem : IRenderable
    {
        private readonly IMouseStateProvider m_mouseStateProvider;
        private readonly TextRectangleRenderer m_textRenderer;
        private readonly Rectangle m_position;
        private readonly Rectangle m_shadowPosition;
        private readonly string m_text;
        private readonly Action m_onClick;

        internal MenuItem(
            IMouseStateProvider mouseStateProvider,
            TextRectangleRenderer textRenderer,
            Rectangle where,
            string text,
            Action onClick)
        {
            m_mouseStateProvider = mouseStateProvider;
            m_textRenderer = textRenderer;
            m_position = where;
            m_text = text;
            m_onClick = onClick;
            // Computed once, because the position never changes.
            m_shadowPosition = new Rectangle(m_position.Left + 3, m_position.Top + 3, m_position.Width, m_position.Height);
        }

        void IRenderable.Render(Matrix transformation, bool suppressInput, IFrameContext frameContext)
        {
            var isHovered = false;

            if (!suppressInput)
            {
                if (m_mouseStateProvider.TryGetState(out var state))
                {
                    if (state.IsInside(m_position, transformation))
                    {
                        isHovered = true;
                        // This runs on every rendered frame the pointer stays over the item, not
                        // once per hover.
                        GOTKRandom.Instance.IncrementStepValue();
                    }

                    // Checked even when the pointer is not over the item, since the method itself
                    // returns false unless the release happened inside. Passing true clears the
                    // mouse history on success, so one click fires the action only once.
                    if (m_mouseStateProvider.HasFinishedClickingInside(m_position, transformation, true))
                    {
                        m_onClick();
                    }
                }
            }

            // Hover is decided before drawing, so the colour matches this frame's pointer
            // position.
            var backgroundColor = isHovered ? Color.Tomato : Color.Gold;

            // back shadow
            m_textRenderer.Render(
                m_shadowPosition,
                m_text,
                Color.Black,
                Size.Large);

            // main text
            m_textRenderer.Render(
                m_position,
                m_text,
                backgroundColor,
                Size.Large);
        }
    }
}
