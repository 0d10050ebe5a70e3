/*
 * Creates a menu item renderable from a rectangle, its text and a click callback.
 */
using Microsoft.Xna.Framework;
using System;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Menus
{
    internal interface IMenuItemFactory
    {
        IRenderable Create(
            Rectangle where,
            string text,
            Action onClick);
    }
}
