/*
 * Caravan that exposes its upgrades and buys a given amount of one of them.
 */
using System.Collections.Generic;
using BRITEVEX.GOTK.Core.Caravans.FoodGoldStore;

namespace BRITEVEX.GOTK.Core.Caravans.Upgrading
{
    public interface IUpgradingCaravan
    {
        IEnumerable<IUpgrade> Upgrades { get; }

        void Buy(IUpgrade upgrade, int amount);
    }
}
