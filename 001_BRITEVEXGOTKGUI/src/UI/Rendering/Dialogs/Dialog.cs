/*
 * Renders a dialog: its background is drawn in the given style at a fixed rectangle, and its
 * single child button is rendered on top.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.GUI.FrameContexts;
using BRITEVEX.GOTK.GUI.Input;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Dialogs
{
    internal sealed class Dialog : IRenderable
    {
        private readonly DialogRenderer m_dialogRenderer;
        private readonly IRenderable m_button;
        private readonly IMouseStateProvider m_mouseStateProvider;
        private readonly Rectangle m_position;
        private readonly DialogStyle m_style;

        internal Dialog(DialogStyle style, DialogRenderer dialogRenderer, IMouseStateProvider mouseStateProvider, IRenderable button, Rectangle position)
        {
            m_dialogRenderer = dialogRenderer;
            m_mouseStateProvider = mouseStateProvider;
            m_button = button;
            m_position = position;
            m_style = style;
        }

        void IRenderable.Render(Matrix transformation, bool suppressInput, IFrameContext frameContext)
        {
            // The background goes first so the button is drawn over it.
            m_dialogRenderer.Render(m_style, m_position);
            // The transformation, input suppression flag and frame context are passed to the
            // button unchanged.
            m_button.Render(transformation, suppressInput, frameContext);
        }
    }
}
