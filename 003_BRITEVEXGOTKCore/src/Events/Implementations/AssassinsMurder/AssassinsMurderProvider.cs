/*
 * Offers an AssassinsMurder event for a caravan that has at least one Swordsmen unit; a draw below
 * 30 from Next(1000) triggers it.
 */
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Utilities.GOTKRandom;
using System.Linq;

namespace BRITEVEX.GOTK.Core.Events.Implementations.AssassinsMurder
{
    internal sealed class AssassinsMurderProvider : IEventProvider
    {
        #region Private Constants

        private const int CHANCE = 30;

        #endregion

        #region Private Read-Only Fields

        private readonly ICaravan m_caravan;

        #endregion

        #region Internal Constructors

        internal AssassinsMurderProvider(ICaravan caravan)
        {
            m_caravan = caravan;
        }
        #endregion
        #region IEventProvider Implementation

        bool IEventProvider.TryProvide(out IEvent theEvent)
        {
            // Only the first Swordsmen upgrade found is checked, and a missing upgrade or a zero
            // count rules the event out without drawing a random number.
            var swordsmen = m_caravan.Upgrading.Upgrades.Where(x => x.Type == Caravans.Upgrading.UpgradeType.Swordsmen).FirstOrDefault();
            if (swordsmen == null)
            {
                theEvent = null;
                return false;
            }

            if (swordsmen.Quantity.CurrentValue < 1)
            {
                theEvent = null;
                return false;
            }

            // 30 out of 1000 is about 3% if draws are spread evenly over 0 to 999.
            var chance = GOTKRandom.Instance.Next(1000);
            if (chance < CHANCE)
            {
                theEvent = new AssassinsMurder(m_caravan);
                return true;
            }

            theEvent = null;
            return false;
        }
        #endregion
    }
}
