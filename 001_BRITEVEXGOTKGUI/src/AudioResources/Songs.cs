using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using System;

namespace BRITEVEX.GOTK.GUI.AudioResources
{
    /// <summary>
    /// A collection of songs.
    /// </summary>
    internal sealed class Songs
    {
        private const int NUM_SONGS = 12;

        public Func<Song>[] AllGetter
        {
            get;
            private set;
        }

        private readonly string BASE_PATH;

        /// <summary>
        /// Initializes a new instance of the <see cref="Songs" /> class.
        /// </summary>
        /// <param name="contentManager">The content manager.</param>
        internal Songs(ContentManager contentManager)
        {
            this.BASE_PATH = "Sound\\Music\\";
            // Only getters are stored here; each song is loaded when its getter is called, not
            // when this object is built.
            this.AllGetter = new Func<Song>[NUM_SONGS];
            for (int index = 0; index < this.AllGetter.Length; index++)
            {
                // Because assetName is declared inside the loop, each lambda keeps its own name
                // ("00" to "11") instead of sharing the loop variable.
                var assetName = index.ToString("D2");
                this.AllGetter[index] = () => contentManager.Load<Song>(this.BASE_PATH + assetName);
            }
        }
    }
}
