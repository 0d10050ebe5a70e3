/*
 * Builds an upgrading caravan with one upgrade per preset generator. Each upgrade gets a new id
 * from a counter that is kept across calls.
 */
using BRITEVEX.GOTK.Core.Caravans.FoodGoldStore;
using BRITEVEX.GOTK.Core.Caravans.Upgrading.Presets;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace BRITEVEX.GOTK.Core.Caravans.Upgrading
{
    internal sealed class UpgradingCaravanFactory : IUpgradingCaravanFactory
    {
        private long m_lastUpgradeId;

        internal UpgradingCaravanFactory()
        {
            // Starting at -1 makes the first id 0. Ids keep rising over every caravan this factory
            // builds, so its upgrades never reuse an id.
            m_lastUpgradeId = -1;
        }

        IUpgradingCaravan IUpgradingCaravanFactory.Create(IFoodGoldStore foodGoldStore)
        {
            List<IUpgrade> upgrades = new List<IUpgrade>();

            foreach (var upgradeType in UpgradesPresets.Generators.Keys)
            {
                ++m_lastUpgradeId;
                upgrades.Add(UpgradesPresets.Generators[upgradeType](m_lastUpgradeId));
            }

            ReadOnlyCollection<IUpgrade> readOnlyUpgrades = new ReadOnlyCollection<IUpgrade>(upgrades);
            return new UpgradingCaravan(foodGoldStore, readOnlyUpgrades);
        }
    }
}
