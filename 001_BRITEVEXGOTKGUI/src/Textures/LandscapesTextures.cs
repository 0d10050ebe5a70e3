/*
 * Loads every landscape texture through the content manager in the constructor: grass, numbered
 * tree and ground variants, four river pieces and a bear. Each is exposed as a property with a
 * private setter for drawing code to read. Asset names are built from the static folder paths at
 * the end of the class, which are set before any constructor runs.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace BRITEVEX.GOTK.GUI.Textures
{
    internal sealed class LandscapesTextures
    {
        /// <summary>
        /// Number of numbered files loaded into each array; asset names run 00, 01 and so on up to
        /// one less than the count, so raising a count needs the matching files.
        /// </summary>
        internal const int NUM_TREES = 8;
        internal const int NUM_GROUND = 4;

        internal Texture2D Grass { get; private set; }

        internal Texture2D[] Trees { get; private set; }

        internal Texture2D[] Ground { get; private set; }

        internal Texture2D Bear { get; private set; }

        internal Texture2D RiverVertical { get; private set; }

        internal Texture2D RiverSplit { get; private set; }

        internal Texture2D RiverLeftTurn { get; private set; }

        internal Texture2D RiverRightTurn { get; private set; }

        internal LandscapesTextures(ContentManager contentManager)
        {
            // Grass lives in its own folder, so the asset name becomes
            // Graphics\Landscapes\Grass\grass.
            Grass = contentManager.Load<Texture2D>(GRASS_PATH + "grass");

            Trees = new Texture2D[NUM_TREES];
            for (int index = 0; index < Trees.Length; index++)
            {
                // D2 pads to two digits, so index 3 loads Graphics\Landscapes\Trees\03.
                var suffix = index.ToString("D2");
                Trees[index] = contentManager.Load<Texture2D>(TREES_PATH + suffix);
            }

            Ground = new Texture2D[NUM_GROUND];
            for (int index = 0; index < Ground.Length; index++)
            {
                var suffix = index.ToString("D2");
                Ground[index] = contentManager.Load<Texture2D>(GROUND_PATH + suffix);
            }

            RiverVertical = contentManager.Load<Texture2D>(RIVER_PATH + "vertical");
            RiverLeftTurn = contentManager.Load<Texture2D>(RIVER_PATH + "leftturn");
            RiverRightTurn = contentManager.Load<Texture2D>(RIVER_PATH + "rightturn");
            RiverSplit = contentManager.Load<Texture2D>(RIVER_PATH + "split");

            Bear = contentManager.Load<Texture2D>(BASE_PATH + "bear");
        }

        /// <summary>
        /// Static fields initialise in textual order, so BASE_PATH must stay above the paths built
        /// from it; placed below them, they would be built while it is still null and lose the
        /// Graphics\Landscapes\ prefix.
        /// </summary>
        private static string BASE_PATH = "Graphics\\Landscapes\\";
        private static string TREES_PATH = $"{BASE_PATH}Trees\\";
        private static string GROUND_PATH = $"{BASE_PATH}Ground\\";
        private static string GRASS_PATH = $"{BASE_PATH}Grass\\";
        private static string RIVER_PATH = $"{BASE_PATH}Rivers\\";

    }
}
