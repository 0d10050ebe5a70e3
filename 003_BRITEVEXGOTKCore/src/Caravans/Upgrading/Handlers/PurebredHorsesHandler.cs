/*
 * Scales an initial value down by the caravan's PurebredHorses upgrade. The constructor picks the
 * first upgrade of that type from the list, and GetModifiedValue applies a one-percent reduction
 * per unit held.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRITEVEX.GOTK.Core.Caravans.Upgrading.Handlers
{
    internal sealed class PurebredHorsesHandler
    {
        #region Private Static Constants

        private const double BENEFIT_PER = 0.01;
        private const UpgradeType RELEVANT_UPGRADE_TYPE = UpgradeType.PurebredHorses;

        #endregion

        #region Private Read-Only Fields

        private readonly double m_initialValue;
        private readonly IUpgrade m_upgrade;

        #endregion

        #region Internal Constructors

        internal PurebredHorsesHandler(double initialValue, IEnumerable<IUpgrade> upgrades)
        {
            m_initialValue = initialValue;
            // FirstOrDefault yields null when no PurebredHorses upgrade is present, which
            // GetModifiedValue treats as no reduction.
            m_upgrade = upgrades.Where(x => x.Type == RELEVANT_UPGRADE_TYPE).FirstOrDefault();
        }

        #endregion

        #region Internal Methods

        internal double GetModifiedValue()
        {
            if (m_upgrade == null)
                return m_initialValue;

            // The quantity is read on each call, so units bought after construction still count;
            // example: initial 200 with 5 units gives 1 - 0.05 = 0.95, so 190.
            var benefitRate = 1 - BENEFIT_PER * m_upgrade.Quantity.CurrentValue;

            return m_initialValue * benefitRate;
        }

        #endregion
    }
}
