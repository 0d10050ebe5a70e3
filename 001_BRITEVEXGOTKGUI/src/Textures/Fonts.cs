/*
 * Loads seven sprite fonts from the content folder's Fonts subdirectory once, at construction, and
 * exposes them as properties that nothing outside the class can reassign.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace BRITEVEX.GOTK.GUI.Textures
{
    internal sealed class Fonts
    {
        internal SpriteFont Menu { get; private set; }
        internal SpriteFont ButtonText { get; private set; }
        internal SpriteFont Scroll { get; private set; }
        internal SpriteFont GoodLabel { get; private set; }
        internal SpriteFont KingdomDescription { get; private set; }
        internal SpriteFont Quantity { get; private set; }
        internal SpriteFont Credits { get; private set; }

        private readonly string BASE_PATH = @"Fonts\";

        /// <summary>
        /// All loads happen eagerly here, so a missing asset makes ContentManager.Load throw and
        /// the object fails to construct. The content manager caches the loaded fonts and owns
        /// their lifetime.
        /// </summary>
        internal Fonts(ContentManager contentManager)
        {
            Menu = contentManager.Load<SpriteFont>(BASE_PATH + "Menu");
            ButtonText = contentManager.Load<SpriteFont>(BASE_PATH + "ButtonText");
            Scroll = contentManager.Load<SpriteFont>(BASE_PATH + "Scroll");
            GoodLabel = contentManager.Load<SpriteFont>(BASE_PATH + "GoodLabel");
            KingdomDescription = contentManager.Load<SpriteFont>(BASE_PATH + "KingdomDescription");
            Quantity = contentManager.Load<SpriteFont>(BASE_PATH + "Quantity");
            Credits = contentManager.Load<SpriteFont>(BASE_PATH + "Credits");
        }
    }
}
