using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using BRITEVEX.GOTK.GUI.CoreExtensions.Caravans.Travelling;

namespace BRITEVEX.GOTK.GUI.Textures
{
    /// <summary>
    /// A collection of textures for caravans.
    /// </summary>
    internal sealed class CaravanTextures
    {
        /// <summary>
        /// Gets the symbols.
        /// </summary>
        /// <value>The symbols.</value>
        internal Texture2D[] Symbols
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the gold.
        /// </summary>
        /// <value>The gold.</value>
        internal Texture2D Gold
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the food.
        /// </summary>
        /// <value>The food.</value>
        internal Texture2D Food
        {
            get;
            private set;
        }

        private readonly string BASE_PATH = "Graphics\\Caravans\\";
        private readonly string BASE_WORLD_PATH = "Graphics\\Caravans\\World\\";

        /// <summary>
        /// Initializes a new instance of the <see cref="CaravanTextures"/> class.
        /// </summary>
        /// <param name="contentManager">The content manager.</param>
        /// <exception cref="System.Exception"></exception>
        internal CaravanTextures(ContentManager contentManager)
        {
            // One symbol is loaded per index from 0 up to NUM_TEXTURES minus one, and all of them
            // are loaded eagerly when this object is constructed.
            Symbols = new Texture2D[Constants.NUM_TEXTURES];
            for (int index = 0; index < Symbols.Length; index++)
            {
                // Asset names are zero-padded to two digits, so index 3 loads "03" and index 12
                // loads "12"; indexes of 100 and above would produce three-digit names.
                string number = index.ToString("D2");
                Symbols[index] = contentManager.Load<Texture2D>(BASE_WORLD_PATH + number);
            }

            // These are plain loads from the content manager, so a missing asset throws here and
            // the constructor does not complete.
            Gold = contentManager.Load<Texture2D>(BASE_PATH + "gold");
            Food = contentManager.Load<Texture2D>(BASE_PATH + "food");
        }
    }
}
