/*
 * Loads the character sprites from the content pipeline once, in the constructor, and exposes them
 * as read-only properties. The fixed characters each get one property, while the villagers are
 * loaded in a loop into an array whose size is set by a constant.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace BRITEVEX.GOTK.GUI.Textures
{
    internal sealed class CharactersTextures
    {
        /// <summary>
        /// Sets both the length of Villagers and how many numbered villager assets the constructor
        /// loads.
        /// </summary>
        private const int NUM_VILLAGERS = 4;

        internal Texture2D Unicorn { get; private set; }
        internal Texture2D Assassin { get; private set; }
        internal Texture2D DeadGuard { get; private set; }
        internal Texture2D Guard { get; private set; }
        internal Texture2D Bandit { get; private set; }
        internal Texture2D ScoundrelStealing { get; private set; }
        internal Texture2D Wolf { get; private set; }
        internal Texture2D[] Villagers { get; private set; }
        
        /// <summary>
        /// Each asset name is appended to this prefix, so every character texture is looked up
        /// under the same content subfolder.
        /// </summary>
        private readonly string BASE_PATH = @"Graphics\Characters\";

        internal CharactersTextures(ContentManager contentManager) 
        {
            Unicorn = contentManager.Load<Texture2D>(BASE_PATH + "unicorn");
            Assassin = contentManager.Load<Texture2D>(BASE_PATH + "assassin");
            DeadGuard = contentManager.Load<Texture2D>(BASE_PATH + "deadguard");
            Guard = contentManager.Load<Texture2D>(BASE_PATH + "guard");
            Bandit = contentManager.Load<Texture2D>(BASE_PATH + "bandit");
            ScoundrelStealing = contentManager.Load<Texture2D>(BASE_PATH + "scoundrelStealing");
            Wolf = contentManager.Load<Texture2D>(BASE_PATH + "wolf");

            // Load all our villagers
            Villagers = new Texture2D[NUM_VILLAGERS];
            for (int counter = 0; counter < Villagers.Length; counter++)
            {
                // The "D1" format sets a minimum of one digit, so the names run villager0 to
                // villager3. Ten or more villagers would give villager10 rather than a padded
                // name.
                string path = "villager" + counter.ToString("D1");
                Villagers[counter] = contentManager.Load<Texture2D>(BASE_PATH + path);
            }
        }
    }
}
