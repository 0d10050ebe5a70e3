using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;

namespace BRITEVEX.GOTK.GUI.AudioResources
{
    /// <summary>
    /// A collection of sound effects, each loaded from Sound\Effects\ under its own name.
    /// </summary>
    internal sealed class Effects
    {
        private const string BASE_PATH = "Sound\\Effects\\";

        public SoundEffect Click { get; private set; }

        public SoundEffect EnterKingdom { get; private set; }

        public SoundEffect EnterCaravan { get; private set; }

        public SoundEffect CaravanDeparture { get; private set; }

        public SoundEffect Event { get; private set; }

        public SoundEffect Victory { get; private set; }

        public SoundEffect Money { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Effects" /> class.
        /// </summary>
        /// <param name="contentManager">The content manager.</param>
        internal Effects(ContentManager contentManager)
        {
            this.Click = contentManager.Load<SoundEffect>(BASE_PATH + "Click");
            this.EnterKingdom = contentManager.Load<SoundEffect>(BASE_PATH + "EnterKingdom");
            this.EnterCaravan = contentManager.Load<SoundEffect>(BASE_PATH + "EnterCaravan");
            this.CaravanDeparture = contentManager.Load<SoundEffect>(BASE_PATH + "CaravanDeparture");
            this.Event = contentManager.Load<SoundEffect>(BASE_PATH + "Event");
            this.Victory = contentManager.Load<SoundEffect>(BASE_PATH + "Victory");
            this.Money = contentManager.Load<SoundEffect>(BASE_PATH + "Money");
        }
    }
}
