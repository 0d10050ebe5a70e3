/*
 * Loads the goods artwork through the content pipeline when constructed: one texture per listed
 * material type, kept in a dictionary keyed by type, plus a shared background. All loads happen
 * eagerly in the constructor, so a missing asset makes construction fail rather than a later
 * lookup. Each asset name is the fixed folder prefix followed by a lowercase name.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using BRITEVEX.GOTK.Core.Economies.Goods;
using System.Collections.Generic;

namespace BRITEVEX.GOTK.GUI.Textures
{
    internal sealed class GoodsTextures
    {
        /// <summary>
        /// Uses backslash separators; for "wine" the asset path becomes Graphics\Goods\wine.
        /// </summary>
        private readonly string BASE_PATH = "Graphics\\Goods\\";

        private readonly ContentManager m_contentManager;

        internal GoodsTextures(ContentManager contentManager)
        {
            m_contentManager = contentManager;
            // Dictionary.Add throws on a duplicate key, so each material type can be listed at
            // most once. A type not listed here has no entry, and looking it up with the indexer
            // throws KeyNotFoundException.
            Materials = new Dictionary<MaterialType, Texture2D>();
            Materials.Add(MaterialType.Gemstones, Load("gemstones"));
            Materials.Add(MaterialType.Opium, Load("opium"));
            Materials.Add(MaterialType.Wine, Load("wine"));
            Materials.Add(MaterialType.Fish, Load("fish"));
            Materials.Add(MaterialType.Weapons, Load("weapons"));
            Materials.Add(MaterialType.Cloth, Load("cloth"));
            Materials.Add(MaterialType.Spices, Load("spices"));
            Materials.Add(MaterialType.Manuscripts, Load("manuscripts"));
            Materials.Add(MaterialType.Leather, Load("leather"));
            Materials.Add(MaterialType.Wheat, Load("wheat"));
            Background = Load("background");
        }

        /// <summary>
        /// Joins the prefix and the name, then asks the ContentManager for a Texture2D at that
        /// path.
        /// </summary>
        private Texture2D Load(string name)
        {
            return m_contentManager.Load<Texture2D>(BASE_PATH + name);
        }

        internal Texture2D Background { get; private set; }
        internal IDictionary<MaterialType, Texture2D> Materials { get; private set; }
    }
}
