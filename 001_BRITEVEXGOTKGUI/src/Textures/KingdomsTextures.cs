namespace BRITEVEX.GOTK.GUI.Textures
{
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms.Layouts;

    /// <summary>
    /// Provides textures for kingdom artwork.
    /// </summary>
    internal sealed class KingdomsTextures
    {
        #region Fields

        /// <summary>
        /// The directory of which all items in this class start with.
        /// </summary>
        private readonly string BASE_PATH = @"Graphics\Kingdoms\";

        /// <summary>
        /// The directory of which all layouts items in this class start with.
        /// </summary>
        private readonly string LAYOUTS_PATH = @"Graphics\Kingdoms\Layouts\";

        /// <summary>
        /// The directory of which all markets items in this class start with.
        /// </summary>
        private readonly string MARKET_PATH = @"Graphics\Kingdoms\Layouts\Markets\";

        #endregion

        #region Methods

        /// <summary>
        /// Creates a new kingdom textures object.
        /// </summary>
        /// <param name="contentManager">The content manager.</param>
        internal KingdomsTextures(ContentManager contentManager)
        {
            // One texture per building identifier, so the array length must match the range
            // LayoutGeneratorFactory draws building identifiers from (0 to NUM_BUILDINGS - 1).
            Buildings = new Texture2D[Constants.NUM_BUILDINGS];
            for (int i = 0; i < Buildings.Length; ++i)
            {
                // "D2" pads to two digits, so asset names run "00", "01", ... "09", "10"; content
                // files must follow that naming.
                string iAsString = i.ToString("D2");
                Buildings[i] = contentManager.Load<Texture2D>(LAYOUTS_PATH + iAsString);
            }

            // Indexed by market identifier, drawn from 0 to NUM_MARKETS - 1 by the layout
            // generator.
            Markets = new Texture2D[Constants.NUM_MARKETS];
            for (int i = 0; i < Markets.Length; ++i)
            {
                string iAsString = i.ToString("D2");
                Markets[i] = contentManager.Load<Texture2D>(MARKET_PATH + iAsString);
            }

            // A missing asset makes ContentManager.Load throw, so construction fails if any file
            // is absent.
            Scroll = contentManager.Load<Texture2D>(BASE_PATH + "scroll");

            Destroyed = contentManager.Load<Texture2D>(BASE_PATH + "destroyed");
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the market layouts.
        /// </summary>
        internal Texture2D[] Markets { get; private set; }

        /// <summary>
        /// Gets the buildings layouts.
        /// </summary>
        internal Texture2D[] Buildings { get; private set; }

        /// <summary>
        /// Gets the scroll.
        /// </summary>
        internal Texture2D Scroll { get; private set; }

        /// <summary>
        /// Gets the destroyed kingdom texture.
        /// </summary>
        internal Texture2D Destroyed { get; private set; }

        #endregion
    }
}
