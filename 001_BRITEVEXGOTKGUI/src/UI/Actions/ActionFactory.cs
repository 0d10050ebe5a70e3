/*
 * Builds the actions run when a kingdom or the caravan is clicked on the world. The factory holds
 * the caravan, a caravan-click callback and the sound player, and passes them into each new action
 * it returns.
 */
using BRITEVEX.GOTK.Core.Kingdoms;
using BRITEVEX.GOTK.GUI.CoreExtensions.Caravans;
using BRITEVEX.GOTK.GUI.SoundEffectsPlayback;
using System;

namespace BRITEVEX.GOTK.GUI.UI.Actions
{
    internal interface IAction
    {
        void Perform();
    }

    internal interface IActionFactory
    {
        IAction CreateWorldKingdomClicked(IKingdom kingdom);

        IAction CreateWorldCaravanClicked();
    }

    internal sealed class ActionFactory : IActionFactory
    {
        private readonly IFreeRangeCaravan m_caravan;
        private readonly Action m_caravanClickedDelegate;
        private readonly ISoundPlayer m_soundPlayer;

        internal ActionFactory(
            IFreeRangeCaravan caravan,
            Action caravanClickedDelegate, ISoundPlayer soundPlayer)
        {
            m_soundPlayer = soundPlayer;
            m_caravan = caravan;
            m_caravanClickedDelegate = caravanClickedDelegate;
        }

        /// <summary>
        /// Each call returns a new action bound to the given kingdom and to the shared caravan and
        /// sound player.
        /// </summary>
        IAction IActionFactory.CreateWorldKingdomClicked(IKingdom kingdom)
        {
            return new WorldKingdomClickedAction(kingdom, m_caravan, m_soundPlayer);
        }

        /// <summary>
        /// The stored callback is handed over uncalled; creating the action does not run it.
        /// </summary>
        IAction IActionFactory.CreateWorldCaravanClicked()
        {
            return new WorldCaravanClickedAction(m_caravanClickedDelegate, m_soundPlayer);
        }
    }
}
