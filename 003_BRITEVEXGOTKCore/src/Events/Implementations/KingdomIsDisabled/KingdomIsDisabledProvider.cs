/*
 * Decides, each time it is asked, whether to raise an event that disables a kingdom. It rolls only
 * when at least five kingdoms are active and not influenced, then succeeds with a 20-in-1000
 * chance. On success the event receives the caravan and all active kingdoms.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BRITEVEX.GOTK.Core.Kingdoms;
using BRITEVEX.GOTK.Core.Utilities.GOTKRandom;

namespace BRITEVEX.GOTK.Core.Events.Implementations.KingdomIsDisabled
{
    internal sealed class KingdomIsDisabledProvider : IEventProvider
    {
        internal const int MINIMUM_DESTRUCTIBLE_KINGDOM_COUNT = 5;

        private const int CHANCE = 20;

        private readonly Caravans.ICaravan m_caravan;

        private readonly IEnumerable<Kingdoms.IKingdom> m_kingdoms;

        internal KingdomIsDisabledProvider(Caravans.ICaravan caravan, IEnumerable<IKingdom> kingdoms)
        {
            m_caravan = caravan;

            m_kingdoms = kingdoms;
        }

        bool IEventProvider.TryProvide(out IEvent theEvent)
        {
            // Influenced kingdoms do not count toward the threshold, yet they are still passed to
            // the event when active.
            var count = m_kingdoms.Count(x => x.IsActive && x.IsInfluenced == false);

            if (count < MINIMUM_DESTRUCTIBLE_KINGDOM_COUNT)
            {
                theEvent = null;
                return false;
            }

            // Next(1000) yields 0 to 999, so a toss below 20 is a 2% chance.
            var toss = GOTKRandom.Instance.Next(1000);

            if (toss < CHANCE)
            {
                theEvent = new KingdomIsDisabled(m_caravan, m_kingdoms.Where(x => x.IsActive));
                return true;
            }
            else
            {
                theEvent = null;
                return false;
            }
        }
    }
}
