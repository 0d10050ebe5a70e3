/*
 * Picks at most one random event per call. It builds a fresh set of providers for the current
 * caravan, economy and kingdoms, and asks each one to try to provide. The successes are collected
 * and shuffled, and the first is returned. If no provider succeeded, it returns false with a null
 * event.
 */
using System.Collections.Generic;
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Economies;
using BRITEVEX.GOTK.Core.Events.Implementations;
using BRITEVEX.GOTK.Core.Kingdoms;
using BRITEVEX.GOTK.Core.Utilities.DataStructures;

namespace BRITEVEX.GOTK.Core.Events
{
    public static class EventFactory
    {
        public static bool TryCreateEvent(ICaravan caravan, IEconomy economy, IEnumerable<IKingdom> kingdoms, out IEvent theEvent)
        {
            IEnumerable<IEventProvider> providers = EventProviderFactory.Create(economy, caravan, kingdoms);

            List<IEvent> possibleEvents = new List<IEvent>();
            foreach(IEventProvider provider in providers)
            {
                IEvent maybeEvent;
                if(provider.TryProvide(out maybeEvent))
                {
                    possibleEvents.Add(maybeEvent);
                }
            }

            IEvent[] events = possibleEvents.ToArray();
            // Shuffling an empty array returns without doing anything, so the emptiness check can
            // safely come after it.
            ArrayShuffler.ShuffleInPlace(events);

            if(events.Length == 0)
            {
                theEvent = null;
                return false;
            }

            theEvent = events[0];
            return true;
        }
    }
}
