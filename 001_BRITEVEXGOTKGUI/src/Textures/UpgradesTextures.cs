namespace BRITEVEX.GOTK.GUI.Textures
{
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;

    /// <summary>
    /// Contains all textures related to the upgrades.
    /// </summary>
    internal sealed class UpgradesTextures
    {
        #region Constants

        /// <summary>
        /// The number of upgrades.
        /// </summary>
        private const int NUM_UPGRADES = 5;

        #endregion

        #region Fields

        /// <summary>
        /// The directory of which all items in this class start with.
        /// </summary>
        private readonly string BASE_PATH = @"Graphics\Upgrades\";

        #endregion

        #region Methods

        /// <summary>
        /// Creates a new upgrades textures object.
        /// </summary>
        /// <param name="contentManager">The content manager to use.</param>
        internal UpgradesTextures(ContentManager contentManager)
        {
            // One texture per upgrade, assets named "00" to "04".
            Upgrades = new Texture2D[NUM_UPGRADES];
            for (int i = 0; i < Upgrades.Length; ++i)
            {
                string iAsString = i.ToString("D2");
                Upgrades[i] = contentManager.Load<Texture2D>(BASE_PATH + iAsString);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets all of the upgrades.
        /// </summary>
        internal Texture2D[] Upgrades { get; private set; }

        #endregion
    }
}
