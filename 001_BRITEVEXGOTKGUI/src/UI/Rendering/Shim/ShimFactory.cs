/*
 * Builds a renderable that dims the whole screen by stretching the Pixel texture over
 * Screen.Bounds in a half-transparent dark grey.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.GUI.Configuration;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;
using System;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Shim
{
    internal static class ShimFactory
    {
        internal static IRenderable Create(AllTextures textures, ILimitedSpriteBatch spriteBatch)
        {
            Action renderingDelegate = () =>
            {
                const float COLOUR_TINT = 0.30f;
                const float OPACITY = 0.50f;
                // The colour is 0.3 grey at 0.5 alpha, which darkens whatever lies beneath it.
                spriteBatch.Draw(textures.Misc.Pixel,
                    Screen.Bounds, new Color(COLOUR_TINT, COLOUR_TINT, COLOUR_TINT, OPACITY));
            };
            return new DelegateRendererRenderable(renderingDelegate);
        }
    }
}
