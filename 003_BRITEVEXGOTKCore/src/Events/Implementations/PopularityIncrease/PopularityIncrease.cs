/*
 * Event that makes one randomly chosen good in the economy more popular. The work is deferred: the
 * constructor only captures the economy, and the first GetOutcome call picks the good, changes its
 * popularity and builds a neutral outcome describing it.
 */
using BRITEVEX.GOTK.Core.Economies;
using BRITEVEX.GOTK.Core.Economies.Goods;
using BRITEVEX.GOTK.Core.Events.Outcomes;
using BRITEVEX.GOTK.Core.Utilities.DataStructures;
using BRITEVEX.GOTK.Core.Utilities.GOTKRandom;
using System;
using System.Linq;

namespace BRITEVEX.GOTK.Core.Events.Implementations.PopularityIncrease
{
    internal sealed class PopularityIncrease : IEvent
    {
        #region Private Read-Only Fields

        private readonly Lazy<IOutcome> m_outcome;

        #endregion

        #region Internal Constructors



        internal PopularityIncrease(IEconomy economy)
        {
            // Lazy caches the result, so repeated GetOutcome calls return the same outcome and the
            // popularity change is applied only once.
            m_outcome = new Lazy<IOutcome>(() => MakeOutcome(economy));
        }

        #endregion

        #region IEvent Implementation

        EventType IEvent.Type
        {
            get { return EventType.PopularityIncrease; }
        }

        IOutcome IEvent.GetOutcome()
        {
            return m_outcome.Value;
        }

        #endregion

        #region Private Static Methods

        private static IOutcome MakeOutcome(IEconomy economy)
        {
            // Shuffling a fresh array leaves the order of the economy's Goods untouched; an
            // economy with no goods makes the index access below throw IndexOutOfRangeException.
            var itemsView = economy.Goods.ToArray();

            itemsView.ShuffleInPlace();

            var item = itemsView[0];

            item.ChangePopularity(GoodPopularityShiftType.MorePopular);

            var description = string.Format(
                "You hear a rumour that people are becoming more interested in {0}.",
                item);

            return new Outcome(description);
        }

        #endregion
    }
}
