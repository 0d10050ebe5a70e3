using Microsoft.Xna.Framework.Content;

namespace BRITEVEX.GOTK.GUI.Textures
{
    /// <summary>
    /// A collection of all textures.
    /// </summary>
    internal sealed class AllTextures
    {
        /// <summary>
        /// Gets the crests textures.
        /// </summary>
        /// <value>The crests textures.</value>
        public CrestsTextures Crests
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the kingdoms textures.
        /// </summary>
        /// <value>The kingdoms textures.</value>
        public KingdomsTextures Kingdoms
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the misc textures.
        /// </summary>
        /// <value>The misc textures.</value>
        public MiscTextures Misc
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the caravan textures.
        /// </summary>
        /// <value>The caravan textures.</value>
        public CaravanTextures Caravan
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the fonts.
        /// </summary>
        /// <value>The fonts.</value>
        public Fonts Fonts
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the goods.
        /// </summary>
        /// <value>The goods.</value>
        public GoodsTextures Goods
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the landscapes.
        /// </summary>
        /// <value>The landscapes.</value>
        public LandscapesTextures Landscapes
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the mouse.
        /// </summary>
        /// <value>The mouse.</value>
        public MouseTextures Mouse
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the characters.
        /// </summary>
        /// <value>The characters.</value>
        public CharactersTextures Characters
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the upgrades.
        /// </summary>
        /// <value>The upgrades.</value>
        public UpgradesTextures Upgrades
        {
            get;
            private set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AllTextures" /> class.
        /// </summary>
        /// <param name="contentManager">The content manager.</param>
        internal AllTextures(ContentManager contentManager)
        {
            this.Crests = new CrestsTextures(contentManager);
            this.Kingdoms = new KingdomsTextures(contentManager);
            this.Misc = new MiscTextures(contentManager);
            this.Caravan = new CaravanTextures(contentManager);
            this.Goods = new GoodsTextures(contentManager);
            this.Landscapes = new LandscapesTextures(contentManager);
            // Fonts is assigned out of declaration order, but none of these loads depend on each
            // other, so the order only affects which missing asset is reported first.
            this.Fonts = new Fonts(contentManager);
            this.Mouse = new MouseTextures(contentManager);
            this.Characters = new CharactersTextures(contentManager);
            this.Upgrades = new UpgradesTextures(contentManager);
        }
    }
}
