/*
 * Outcome part that names an upgrade and its integer quantity difference.
 */
using BRITEVEX.GOTK.Core.Caravans.Upgrading;

namespace BRITEVEX.GOTK.Core.Events.Outcomes
{
    public interface IUpgradeOutcome
    {
        IUpgrade Upgrade { get; }
        int QuantityDifference { get; }
    }
}
