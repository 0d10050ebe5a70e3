/*
 * Loads the shared miscellaneous textures through the given ContentManager when the object is
 * built, each from the common folder prefix plus a lowercase asset name. The properties are set
 * only in the constructor, so their values are fixed once construction returns. A missing asset
 * makes Load throw, and the object is not created.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace BRITEVEX.GOTK.GUI.Textures
{
    internal sealed class MiscTextures
    {
        /// <summary>
        /// The prefix ends in a backslash so names append directly, e.g. "pixel" becomes
        /// Graphics\Misc\pixel.
        /// </summary>
        private readonly string BASE_PATH = @"Graphics\Misc\";

        internal Texture2D Pixel { get; private set; }
        internal Texture2D DialogBack { get; private set; }
        internal Texture2D Gradient { get; private set; }
        internal Texture2D ArrowUp { get; private set; }
        internal Texture2D ArrowDown { get; private set; }
        internal Texture2D ArrowLeft { get; private set; }
        internal Texture2D ArrowRight { get; private set; }
        internal Texture2D Outline { get; private set; }
        internal Texture2D SemiTransparent { get; private set; }
        internal Texture2D Pavement { get; private set; }
        internal Texture2D Disc { get; private set; }
        internal Texture2D Campfire { get; private set; }

        /// <summary>
        /// All twelve loads happen here. ContentManager caches assets by name, so another instance
        /// built from the same manager receives the same texture objects.
        /// </summary>
        internal MiscTextures(ContentManager contentManager)
        {
            Pixel = contentManager.Load<Texture2D>(BASE_PATH + "pixel");
            DialogBack = contentManager.Load<Texture2D>(BASE_PATH + "dialogback");
            Gradient = contentManager.Load<Texture2D>(BASE_PATH + "gradient");
            ArrowUp = contentManager.Load<Texture2D>(BASE_PATH + "arrowup");
            ArrowDown = contentManager.Load<Texture2D>(BASE_PATH + "arrowdown");
            ArrowLeft = contentManager.Load<Texture2D>(BASE_PATH + "arrowleft");
            ArrowRight = contentManager.Load<Texture2D>(BASE_PATH + "arrowright");
            Outline = contentManager.Load<Texture2D>(BASE_PATH + "outline");
            SemiTransparent = contentManager.Load<Texture2D>(BASE_PATH + "semitransparent");
            Pavement = contentManager.Load<Texture2D>(BASE_PATH + "pavement");
            Disc = contentManager.Load<Texture2D>(BASE_PATH + "disc");
            Campfire = contentManager.Load<Texture2D>(BASE_PATH + "campfire");
        }
    }
}
