/*
 * Lists every event provider consulted for a roll, each bound to the state it inspects. The two
 * popularity providers get the economy, and the kingdom-disabling provider gets the caravan and
 * the kingdoms. The other six get only the caravan. Each call creates a new list of nine new
 * provider instances, so providers keep nothing between rolls apart from what they read from the
 * objects passed in.
 */
using System.Collections.Generic;
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Economies;
using BRITEVEX.GOTK.Core.Events.Implementations.ArmedGuardsStopCaravan;
using BRITEVEX.GOTK.Core.Events.Implementations.AssassinsMurder;
using BRITEVEX.GOTK.Core.Events.Implementations.BanditAmbush;
using BRITEVEX.GOTK.Core.Events.Implementations.KingdomIsDisabled;
using BRITEVEX.GOTK.Core.Events.Implementations.PopularityDecrease;
using BRITEVEX.GOTK.Core.Events.Implementations.PopularityIncrease;
using BRITEVEX.GOTK.Core.Events.Implementations.ScoundrelsSteal;
using BRITEVEX.GOTK.Core.Events.Implementations.Unicorn;
using BRITEVEX.GOTK.Core.Events.Implementations.WolfAttack;
using BRITEVEX.GOTK.Core.Kingdoms;

namespace BRITEVEX.GOTK.Core.Events.Implementations
{
    internal static class EventProviderFactory
    {
        internal static IEnumerable<IEventProvider> Create(IEconomy economy, ICaravan caravan, IEnumerable<IKingdom> kingdoms)
        {
            // EventFactory calls providers in this order but shuffles the successful events
            // afterwards, so a provider's position here does not make its event more likely to be
            // chosen.
            return new List<IEventProvider>
                {
                    new PopularityDecreaseProvider(economy),
                    new PopularityIncreaseProvider(economy),
                    new BanditAmbushProvider(caravan),
                    new AssassinsMurderProvider(caravan),
                    new ScoundrelsStealProvider(caravan),
                    new WolfAttackProvider(caravan),
                    new UnicornProvider(caravan),
                    new ArmedGuardsStopCaravanProvider(caravan),
                    new KingdomIsDisabledProvider(caravan, kingdoms)
                };

        }
    }
}
