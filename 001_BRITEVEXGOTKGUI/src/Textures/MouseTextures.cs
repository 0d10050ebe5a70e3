/*
 * Loads the mouse cursor texture once, at construction, through the content manager from the
 * "hand" asset in the Graphics\Mouse folder.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace BRITEVEX.GOTK.GUI.Textures
{
    internal sealed class MouseTextures
    {
        private readonly string BASE_PATH = "Graphics\\Mouse\\";

        internal Texture2D Hand { get; private set; }

        internal MouseTextures(ContentManager contentManager)
        {
            Hand = contentManager.Load<Texture2D>(BASE_PATH + "hand");
        }
    }
}
