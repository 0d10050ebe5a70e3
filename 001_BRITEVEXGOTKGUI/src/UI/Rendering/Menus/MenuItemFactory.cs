/*
 * Builds menu items that play a click sound before running the caller's action. The factory holds
 * the mouse provider, text renderer and sound player and passes the same instances to every
 * MenuItem it creates, so callers supply only the position, text and action.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.GUI.Input;
using BRITEVEX.GOTK.GUI.SoundEffectsPlayback;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.Rendering.Text;
using System;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Menus
{
    internal sealed class MenuItemFactory : IMenuItemFactory
    {
        private readonly IMouseStateProvider m_mouseStateProvider;
        private readonly TextRectangleRenderer m_textRenderer;
        private readonly ISoundPlayer m_soundPlayer;

        internal MenuItemFactory(IMouseStateProvider mouseStateProvider, TextRectangleRenderer textRenderer, ISoundPlayer soundPlayer)
        {
            m_mouseStateProvider = mouseStateProvider;
            m_textRenderer = textRenderer;
            m_soundPlayer = soundPlayer;
        }

        IRenderable IMenuItemFactory.Create(Rectangle where, string text, Action onClick)
        {
            // The wrapper plays the sound first, so the sound still plays if the caller's action
            // throws. onClick is invoked as given, with no null check here.
            Action wrappedOnClick = () =>
                                    {
                                        m_soundPlayer.Play(Sound.Click);
                                        onClick();
                                    };
            return new MenuItem(m_mouseStateProvider, m_textRenderer, where, text, wrappedOnClick);
        }
    }
}
