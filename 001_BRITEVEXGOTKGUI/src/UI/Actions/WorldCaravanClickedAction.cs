namespace BRITEVEX.GOTK.GUI.UI.Actions
{
    using System;
    using BRITEVEX.GOTK.GUI.SoundEffectsPlayback;

    /// <summary>
    /// Provides an action to perform when the caravan is clicked on the world.
    /// </summary>
    internal sealed class WorldCaravanClickedAction :
        IAction
    {
        /// <summary>
        /// What a click on the caravan does.
        /// </summary>
        private readonly Action m_action;

        /// <summary>
        /// Provides access to sounds.
        /// </summary>
        private readonly ISoundPlayer m_soundPlayer;

        /// <summary>
        /// Initializes a new instance of the <see cref="WorldCaravanClickedAction"/> class.
        /// </summary>
        /// <param name="action">
        /// What a click on the caravan does.
        /// </param>
        /// <param name="soundPlayer">
        /// Provides access to sounds.
        /// </param>
        internal WorldCaravanClickedAction(Action action, ISoundPlayer soundPlayer)
        {
            this.m_action = action;
            this.m_soundPlayer = soundPlayer;
        }

        /// <see cref="IAction.Perform" />
        void IAction.Perform()
        {
            this.m_soundPlayer.Play(Sound.EnterCaravan);
            this.m_action();
        }
    }
}
