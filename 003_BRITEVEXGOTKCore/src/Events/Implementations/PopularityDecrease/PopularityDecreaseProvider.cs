/*
 * Offers a PopularityDecrease event on the whole economy when the economy has at least one good,
 * firing when a draw from Next(1000) is below 100.
 */
using BRITEVEX.GOTK.Core.Economies;
using BRITEVEX.GOTK.Core.Utilities.GOTKRandom;
using System.Linq;

namespace BRITEVEX.GOTK.Core.Events.Implementations.PopularityDecrease
{
    internal sealed class PopularityDecreaseProvider : IEventProvider
    {
        #region Private Constants

        private const int CHANCE = 100;

        #endregion

        #region Private Read-Only Fields

        private readonly IEconomy m_economy;

        #endregion

        #region Internal Constructors

        internal PopularityDecreaseProvider(IEconomy economy)
        {
            m_economy = economy;
        }

        #endregion
        #region IEventProvider Implementation

        bool IEventProvider.TryProvide(out IEvent theEvent)
        {
            // An economy without goods never gets the event, and no random number is drawn in that
            // case.
            if (!m_economy.Goods.Any())
            {
                theEvent = null;
                return false;
            }

            // 100 out of 1000 is about 10% if draws are spread evenly over 0 to 999.
            var chance = GOTKRandom.Instance.Next(1000);
            if (chance < CHANCE)
            {
                theEvent = new PopularityDecrease(m_economy);
                return true;
            }

            theEvent = null;
            return false;
        }
        #endregion
    }
}
