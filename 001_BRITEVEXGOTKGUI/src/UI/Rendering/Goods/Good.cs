/*
 * Renders one good together with its current quantity. While the mouse is over the good, it also
 * shows a dark popout with the material's description. The popout rectangle is computed once in
 * the constructor. Hovering queues a post-render action, so the popout is drawn after the rest of
 * the frame. Nothing is queued when input is suppressed or no mouse state is available.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using BRITEVEX.GOTK.Core.Economies.Goods;
using BRITEVEX.GOTK.GUI.FrameContexts;
using BRITEVEX.GOTK.GUI.Input;
using BRITEVEX.GOTK.GUI.UI.Rendering.Dialogs;
using BRITEVEX.GOTK.GUI.UI.Rendering.Text;
using System;
using BRITEVEX.GOTK.GUI.Configuration;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Goods
{
	internal sealed class Good : IRenderable
	{
		private readonly TextRectangleRenderer m_textRenderer;
		private readonly GoodRenderer m_goodRenderer;
		private readonly Func<int> m_quantityGetter;
		private readonly IGood m_good;
		private readonly Rectangle m_position;
		private readonly IMouseStateProvider m_mouseStateProvider;
		private readonly IRenderable m_popout;
		private readonly Rectangle m_popoutPosition;

		internal Good(
			TextRectangleRenderer textRenderer,
			GoodRenderer goodRenderer,
			Func<int> quantityGetter,
			IGood good,
			Rectangle position,
			IMouseStateProvider mouseStateProvider,
			IDialogFactory dialogFactory)
		{
			m_textRenderer = textRenderer;
			m_goodRenderer = goodRenderer;
			m_quantityGetter = quantityGetter;
			m_good = good;
			m_position = position;
			m_mouseStateProvider = mouseStateProvider;

			// The 250 by 150 popout starts at the good's horizontal centre, and its bottom edge
			// sits at the good's vertical centre.
			int width = 250;
			int height = 150;
			int renderedLeft = m_position.Left + (int) (0.5 * m_position.Width);
			// If the popout would pass the window's right edge, it shifts one width left. For
			// example, a good 100 wide at x 1000 gives 1050; if 1300 exceeds the window width, the
			// popout moves to 800.
			if (renderedLeft + width > Screen.WINDOW_WIDTH)
			{
				renderedLeft -= width;
			}

			m_popoutPosition = new Rectangle(renderedLeft, m_position.Top - height + (int) (0.5 * m_position.Height), width, height);
			m_popout = dialogFactory.Create(DialogStyle.Dark, m_popoutPosition);
		}

		void IRenderable.Render(Matrix transformation, bool suppressInput, IFrameContext frameContext)
		{
			// The quantity is fetched on every render.
			m_goodRenderer.Render(m_position, m_good, m_quantityGetter());

			if (suppressInput)
			{
				return;
			}

			MouseState state;
			if (!m_mouseStateProvider.TryGetState(out state))
			{
				return;
			}

			// The transformation is passed in so the hover test matches where the good is actually
			// drawn.
			if (state.IsInside(m_position, transformation))
			{
				Action postRenderAction =
					() =>
					{
						m_popout.Render(transformation, suppressInput, frameContext);
						int border = 15;
						Rectangle textRectangle = new Rectangle(m_popoutPosition.Left + border, m_popoutPosition.Top + border, m_popoutPosition.Width - 2 * border, m_popoutPosition.Height - 2 * border);
						m_textRenderer.Render(textRectangle, m_good.Material.Description, Color.White, Size.Small);
					};
				frameContext.AddPostRenderAction(postRenderAction, false);
			}
		}
	}
}
