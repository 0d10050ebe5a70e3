/*
 * An event that makes one randomly chosen good less popular and reports it as a rumour. The change
 * is held in a Lazy, so it happens on the first GetOutcome call; later calls return the same
 * outcome without shifting popularity again.
 */
using BRITEVEX.GOTK.Core.Economies;
using BRITEVEX.GOTK.Core.Economies.Goods;
using BRITEVEX.GOTK.Core.Events.Outcomes;
using BRITEVEX.GOTK.Core.Utilities.DataStructures;
using System;
using System.Linq;

namespace BRITEVEX.GOTK.Core.Events.Implementations.PopularityDecrease
{
    internal sealed class PopularityDecrease : IEvent
    {
        private readonly Lazy<IOutcome> m_outcome;

        internal PopularityDecrease(IEconomy economy)
        {
            m_outcome = new Lazy<IOutcome>(() => MakeOutcome(economy));
        }

        EventType IEvent.Type
        {
            get
            {
                return EventType.PopularityDecrease;
            }
        }

        IOutcome IEvent.GetOutcome()
        {
            return m_outcome.Value;
        }

        private static IOutcome MakeOutcome(IEconomy economy)
        {
            IGood[] goods = economy.Goods.ToArray();
            // Shuffling a copied array and reading its first element picks a random good without
            // reordering the economy's own collection. At least one good is needed, since goods[0]
            // is read.
            goods.ShuffleInPlace();
            IGood chosenGood = goods[0];
            chosenGood.ChangePopularity(GoodPopularityShiftType.LessPopular);
            string description = string.Format("You hear a rumour that people are no longer as interested in {0}.", chosenGood.ToString());
            return new Outcome(description);
        }
    }
}
