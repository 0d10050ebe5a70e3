/*
 * Creates a styled dialog renderable at a position, either with a close callback or without one.
 */
using Microsoft.Xna.Framework;
using System;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Dialogs
{
    internal interface IDialogFactory
    {
        IRenderable Create(
            DialogStyle style,
            Rectangle position,
            Action closeDialog);

        IRenderable Create(
            DialogStyle style,
            Rectangle position);
    }
}
