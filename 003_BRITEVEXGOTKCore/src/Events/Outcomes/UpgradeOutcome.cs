/*
 * Read-only pair of an upgrade and the signed change an event made to its quantity;
 * AssassinsMurder, for example, passes minus the number killed.
 */
using BRITEVEX.GOTK.Core.Caravans.Upgrading;

namespace BRITEVEX.GOTK.Core.Events.Outcomes
{
    internal sealed class UpgradeOutcome
        :
            IUpgradeOutcome
    {
        private readonly IUpgrade m_upgrade;
        private readonly int m_quantityDifference;

        internal UpgradeOutcome(IUpgrade upgrade, int quantityDifference)
        {
            m_upgrade = upgrade;
            m_quantityDifference = quantityDifference;
        }

        IUpgrade IUpgradeOutcome.Upgrade
        {
            get { return m_upgrade; }
        }

        int IUpgradeOutcome.QuantityDifference
        {
            get { return m_quantityDifference; }
        }
    }
}
