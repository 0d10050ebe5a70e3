/*
 * Offers a ScoundrelsSteal event when the caravan has an inventory and at least one Scoundrels
 * unit, firing when a draw from Next(1000) is below 150.
 */
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Utilities.GOTKRandom;
using System.Linq;

namespace BRITEVEX.GOTK.Core.Events.Implementations.ScoundrelsSteal
{
    internal sealed class ScoundrelsStealProvider : IEventProvider
    {
        #region Private Constants

        private const int CHANCE = 150;

        #endregion

        #region Private Read-Only Fields

        private readonly ICaravan m_caravan;

        #endregion

        #region Internal Constructors

        internal ScoundrelsStealProvider(ICaravan caravan)
        {
            m_caravan = caravan;
        }
        #endregion
        #region IEventProvider Implementation

        bool IEventProvider.TryProvide(out IEvent theEvent)
        {
            // Any inventory entry counts here, even one whose quantity is zero.
            if (!m_caravan.Trading.Inventory.Any())
            {
                theEvent = null;
                return false;
            }

            // Only the first Scoundrels upgrade is examined; if it is absent or its count is zero,
            // the check ends before any random number is drawn.
            var scoundrels = m_caravan.Upgrading.Upgrades.Where(x => x.Type == Caravans.Upgrading.UpgradeType.Scoundrels).FirstOrDefault();
            if (scoundrels == null)
            {
                theEvent = null;
                return false;
            }

            if (scoundrels.Quantity.CurrentValue < 1)
            {
                theEvent = null;
                return false;
            }

            // 150 out of 1000 is about 15% if draws are spread evenly over 0 to 999.
            var chance = GOTKRandom.Instance.Next(1000);
            if (chance < CHANCE)
            {
                theEvent = new ScoundrelsSteal(m_caravan);
                return true;
            }

            theEvent = null;
            return false;
        }
        #endregion
    }
}
