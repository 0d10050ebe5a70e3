/*
 * Event that disables one randomly chosen active kingdom other than the caravan's current one.
 * Construction throws unless every given kingdom is active. The choice and the Disable call wait
 * until the first GetOutcome, which filters the kingdoms again at that moment. The outcome carries
 * only a narrative naming that kingdom, with neutral perception and no inventory, upgrade or
 * food-gold change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Events.Outcomes;
using BRITEVEX.GOTK.Core.Kingdoms;
using BRITEVEX.GOTK.Core.Kingdoms.Locations;
using BRITEVEX.GOTK.Core.Utilities.DataStructures;
using BRITEVEX.GOTK.Core.Utilities.GOTKRandom;

namespace BRITEVEX.GOTK.Core.Events.Implementations.KingdomIsDisabled
{
    internal sealed class KingdomIsDisabled
        :
            IEvent
    {
        private readonly Lazy<IOutcome> m_outcome;

        internal KingdomIsDisabled(ICaravan caravan, IEnumerable<IKingdom> kingdoms)
        {
            // Throws if any kingdom is inactive; an empty sequence passes this check.
            if(kingdoms.Any(x => !x.IsActive))
            {
                throw new ArgumentException("All kingdoms must be active", "kingdoms");
            }

            m_outcome = new Lazy<IOutcome>(() => MakeOutcome(caravan, kingdoms));
        }

        EventType IEvent.Type
        {
            get { return EventType.KingdomIsDisabled; }
        }

        IOutcome IEvent.GetOutcome()
        {
            return m_outcome.Value;
        }

        private static IOutcome MakeOutcome(ICaravan caravan, IEnumerable<IKingdom> kingdoms)
        {
            IKingdom[] disableableKingdoms = kingdoms
                .Where(x => x.IsActive)
                .Where(x => !x.Equals(caravan.Travelling.CurrentKingdom))
                .ToArray();

            ArrayShuffler.ShuffleInPlace(disableableKingdoms);
            // If no active kingdom besides the current one remains, indexing [0] throws
            // IndexOutOfRangeException.
            IKingdom chosenKingdom = disableableKingdoms[0];
            chosenKingdom.Disable();

            string narrative = String.Format("Faster than lightning flash, rumours of disaster spread like wild fire. The kingdom of {0} has been destroyed, and is now abandoned by its inhabitants.", chosenKingdom.Name);
            return new Outcome(new IInventoryOutcome[0], new IUpgradeOutcome[0], new FoodGoldOutcome(), narrative, Perception.Neutral);
        }
    }
}
