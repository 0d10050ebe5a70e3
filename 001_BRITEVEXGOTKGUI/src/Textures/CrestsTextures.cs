namespace BRITEVEX.GOTK.GUI.Textures
{
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms.Crests;

    /// <summary>
    /// Represents the textures of the different crests.
    /// </summary>
    internal sealed class CrestsTextures
    {
        #region Fields

        /// <summary>
        /// The directory of which all items in this class start with.
        /// </summary>
        private readonly string BASE_PATH = @"Graphics\Kingdoms\Crests\";

        #endregion

        #region Methods

        /// <summary>
        /// Creates a new crests textures object.
        /// </summary>
        /// <param name="contentManager">The content manager to use.</param>
        internal CrestsTextures(ContentManager contentManager)
        {
            // Front and back panels are loaded from a subfolder, so they cannot clash with the
            // numbered symbol names.
            PanelFront = contentManager.Load<Texture2D>(BASE_PATH + @"Panel\front");
            PanelBack = contentManager.Load<Texture2D>(BASE_PATH + @"Panel\back");

            // One texture per symbol identifier, named "00", "01", ... by the two-digit format;
            // Symbols is indexed by identifier.
            Symbols = new Texture2D[Constants.NUM_SYMBOLS];
            for (int i = 0; i < Symbols.Length; ++i)
            {
                string iAsString = i.ToString("D2");
                Symbols[i] = contentManager.Load<Texture2D>(BASE_PATH + iAsString);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the textures of the front side of the panel.
        /// </summary>
        internal Texture2D PanelFront { get; private set; }

        /// <summary>
        /// Gets the textures of the back side of the panel.
        /// </summary>
        internal Texture2D PanelBack { get; private set; }

        /// <summary>
        /// Gets the textures of the symbols.
        /// </summary>
        internal Texture2D[] Symbols { get; private set; }

        #endregion
    }
}
