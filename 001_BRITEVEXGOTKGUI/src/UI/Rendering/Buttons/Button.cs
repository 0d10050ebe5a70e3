/*
 * Draws a clickable button and handles its input in the same Render call. Render first reads the
 * enabled flag from the getter. Only when input isn't suppressed, the button is enabled and a
 * mouse state is available does it ask the provider for the pressed, hover and finished-click
 * states. A disabled button is always drawn with the Disabled style, and its pressed and hover
 * flags stay false.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using BRITEVEX.GOTK.GUI.FrameContexts;
using BRITEVEX.GOTK.GUI.Input;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Buttons
{
	internal sealed class Button : IRenderable
	{
		readonly IMouseStateProvider m_mouseStateProvider;
		readonly Action m_onClick;
		readonly ButtonRenderer m_buttonRenderer;
		readonly Rectangle m_position;
		readonly ButtonStyle m_style;
		readonly string m_text;
		readonly Func<bool> m_isEnabledGetter;
		readonly Action m_playClickSound;

		internal Button(IMouseStateProvider mouseStateProvider, Action onClick, ButtonRenderer buttonRenderer, Rectangle position, ButtonStyle style, string text, Func<bool> isEnabledGetter, Action playClickSound)
		{
			m_onClick = onClick;
			m_buttonRenderer = buttonRenderer;
			m_position = position;
			m_mouseStateProvider = mouseStateProvider;
			m_style = style;
			m_text = text;
			m_isEnabledGetter = isEnabledGetter;
			m_playClickSound = playClickSound;
		}

		void IRenderable.Render(Matrix transformation, bool suppressInput, IFrameContext frameContext)
		{
			var holdingButtonInside = false;
			var isMouseOver = false;

			var isEnabled = m_isEnabledGetter();
			
			if (!suppressInput && isEnabled)
			{
				MouseState mouseState;
				if (m_mouseStateProvider.TryGetState(out mouseState))
				{
					if (m_mouseStateProvider.HasClickedAndIsHoldingButtonInside(m_position, transformation))
					{
						holdingButtonInside = true;
					}

					if (mouseState.IsInside(m_position, transformation))
					{
						isMouseOver = true;
					}

					// A finished click plays the sound and then runs the click action, both during
					// rendering and before this frame's button is drawn.
					if (m_mouseStateProvider.HasFinishedClickingInside(m_position, transformation, true))
					{
						m_playClickSound();
						m_onClick();
					}
				}
			}

			var style = m_style;
			if (!isEnabled)
			{
				style = ButtonStyle.Disabled;
			}

			m_buttonRenderer.Render(m_text, style, m_position, holdingButtonInside, isMouseOver);
		}
	}
}
