/*
 * Decides, each time it is asked, whether armed guards stop the caravan. The event is possible
 * only when the caravan carries a nonzero amount of some illegal good or holds at least one
 * Scoundrels unit. In that case a draw below 50 from Next(1000) creates an ArmedGuardsStopCaravan
 * for the caravan.
 */
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
using BRITEVEX.GOTK.Core.Utilities.GOTKRandom;
using System;
using System.Linq;

namespace BRITEVEX.GOTK.Core.Events.Implementations.ArmedGuardsStopCaravan
{
    internal sealed class ArmedGuardsStopCaravanProvider : IEventProvider
    {
        #region Private Constants

        private const int CHANCE = 50;

        #endregion

        #region Private Read-Only Fields

        private readonly ICaravan m_caravan;

        #endregion

        #region Internal Constructors

        internal ArmedGuardsStopCaravanProvider(ICaravan caravan)
        {
            m_caravan = caravan;
        }

        #endregion

        #region IEventProvider Implementation

        bool IEventProvider.TryProvide(out IEvent theEvent)
        {
            Func<IInventoryItem, bool> isIllegal = x => !x.Good.Material.IsLegal;
            Func<IInventoryItem, bool> hasAnyGoods = x => x.Quantity.CurrentValue > 0;
            // An illegal good held in zero quantity does not count.
            Func<IInventoryItem, bool> isPunishableFor = x => (isIllegal(x) && hasAnyGoods(x));

            var hasAnIllegalGood = true;

            if (!m_caravan.Trading.Inventory.Where(x => isPunishableFor(x)).Any())
            {
                hasAnIllegalGood = false;
            }

            var hasSomeScoundrelsUpgrade = true;

            if (!m_caravan.Upgrading.Upgrades.Where(x => x.Type == Caravans.Upgrading.UpgradeType.Scoundrels).Where(x => x.Quantity.CurrentValue > 0).Any())
            {
                hasSomeScoundrelsUpgrade = false;
            }

            // Returning before the draw means no random number is consumed when the caravan is not
            // eligible.
            if (!hasAnIllegalGood && !hasSomeScoundrelsUpgrade)
            {
                theEvent = null;
                return false;
            }

            // CHANCE counts out of 1000, so if draws are spread evenly over 0 to 999 the event
            // fires about 5% of the time.
            var chance = GOTKRandom.Instance.Next(1000);
            if (chance < CHANCE)
            {
                theEvent = new ArmedGuardsStopCaravan(m_caravan);
                return true;
            }

            theEvent = null;
            return false;
        }

        #endregion
    }
}
