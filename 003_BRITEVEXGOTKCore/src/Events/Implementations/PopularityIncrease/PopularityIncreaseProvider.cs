/*
 * Decides on each call whether a popularity-increase event happens for the economy. No event is
 * offered while the economy has no goods.
 */
using BRITEVEX.GOTK.Core.Economies;
using BRITEVEX.GOTK.Core.Utilities.GOTKRandom;
using System.Linq;

namespace BRITEVEX.GOTK.Core.Events.Implementations.PopularityIncrease
{
    internal sealed class PopularityIncreaseProvider : IEventProvider
    {
        private const int CHANCE = 110;

        private readonly IEconomy m_economy;

        internal PopularityIncreaseProvider(IEconomy economy)
        {
            m_economy = economy;
        }


        bool IEventProvider.TryProvide(out IEvent theEvent)
        {
            if (!m_economy.Goods.Any())
            {
                theEvent = null;
                return false;
            }

            var chance = GOTKRandom.Instance.Next(1000);

            // Next(1000) returns 0 to 999, so the values 0 to 109 trigger the event: 110 out of
            // 1000, an 11% chance per call.
            if (chance < CHANCE)
            {
                theEvent = new PopularityIncrease(m_economy);
                return true;
            }

            theEvent = null;
            return false;
        }
    }
}
