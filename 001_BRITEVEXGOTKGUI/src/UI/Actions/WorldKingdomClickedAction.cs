namespace BRITEVEX.GOTK.GUI.UI.Actions
{
    using System;
    using BRITEVEX.GOTK.Core.Kingdoms;
    using BRITEVEX.GOTK.GUI.CoreExtensions.Caravans;
    using BRITEVEX.GOTK.GUI.SoundEffectsPlayback;

    /// <summary>
    /// Provides an action to perform when a kingdom is clicked on the world.
    /// </summary>
    internal sealed class WorldKingdomClickedAction :
        IAction
    {
        /// <summary>
        /// The kingdom we're going to.
        /// </summary>
        private readonly IKingdom m_kingdom;

        /// <summary>
        /// A caravan we're moving.
        /// </summary>
        private readonly IFreeRangeCaravan m_caravan;

        /// <summary>
        /// Provides access to sounds.
        /// </summary>
        private readonly ISoundPlayer m_soundPlayer;

        /// <summary>
        /// Initializes a new instance of the <see cref="WorldKingdomClickedAction"/> class.
        /// </summary>
        /// <param name="kingdom">
        /// The kingdom to which we are moving.
        /// </param>
        /// <param name="caravan">
        /// The caravan to move.
        /// </param>
        /// <param name="soundPlayer">
        /// Provides access to sounds.
        /// </param>
        internal WorldKingdomClickedAction(IKingdom kingdom, IFreeRangeCaravan caravan, ISoundPlayer soundPlayer)
        {
            this.m_kingdom = kingdom;
            this.m_caravan = caravan;
            this.m_soundPlayer = soundPlayer;
        }

        /// <see cref="IAction.Perform" />
        void IAction.Perform()
        {
            // Clicking the kingdom the caravan is already at enters it; clicking any other starts
            // travel there.
            if (this.m_kingdom.Equals(this.m_caravan.Travelling.CurrentKingdom))
            {
                this.m_caravan.IsInsideCurrentKingdom = true;
                this.m_soundPlayer.Play(Sound.EnterKingdom);
            }
            else
            {
                // The departure sound plays before travel begins.
                this.m_soundPlayer.Play(Sound.CaravanDeparture);
                this.m_caravan.BeginTravelling(this.m_kingdom);
            }
        }
    }
}
