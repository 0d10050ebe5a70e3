/*
 * Creates a button renderable from a position, text, click action, style and an enabled check read
 * through a getter, with an optional sound defaulting to Default.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.GUI.UI.Rendering.Text;
using System;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Buttons
{
    internal enum ButtonSound
    {
        Default,
        Money
    }

    internal interface IButtonFactory
    {
      IRenderable Create(
          Rectangle position,
          string text,
          Action onClick,
          ButtonStyle style,
          Func<bool> isEnabledGetter,
          ButtonSound sound = ButtonSound.Default);
    }
}
