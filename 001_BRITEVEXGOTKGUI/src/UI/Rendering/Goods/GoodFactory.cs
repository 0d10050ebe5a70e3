/*
 * Creates Good renderables that share this factory's text renderer, good renderer, mouse state
 * provider and dialog factory. Callers supply only the quantity getter, the good and its position.
 */
using BRITEVEX.GOTK.Core.Economies.Goods;
using BRITEVEX.GOTK.GUI.Input;
using BRITEVEX.GOTK.GUI.UI.Rendering.Dialogs;
using BRITEVEX.GOTK.GUI.UI.Rendering.Text;
using Microsoft.Xna.Framework;
using System;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Goods
{
    internal sealed class GoodFactory : IGoodFactory
    {
        private readonly TextRectangleRenderer m_textRenderer;
        private readonly GoodRenderer m_renderer;
        private readonly IMouseStateProvider m_mouseStateProvider;
        private readonly IDialogFactory m_dialogFactory;

        internal GoodFactory(TextRectangleRenderer textRenderer, GoodRenderer renderer, 
            IMouseStateProvider mouseStateProvider, IDialogFactory dialogFactory)
        {
            m_textRenderer = textRenderer;
            m_renderer = renderer;
            m_mouseStateProvider = mouseStateProvider;
            m_dialogFactory = dialogFactory;
        }

        /// <summary>
        /// The quantity is passed as a Func&lt;int&gt;, so no quantity is read when the renderable
        /// is created.
        /// </summary>
        IRenderable IGoodFactory.Create(Func<int> quantityGetter, IGood good, Rectangle position)
        {
            return new Good(m_textRenderer, m_renderer, quantityGetter, good, position,
                m_mouseStateProvider, m_dialogFactory);
        }
    }
}
