/*
 * Maps each upgrade type to a generator that builds a new upgrade for a given id. Each upgrade has
 * a fixed integer, a LimitedQuantity, a display name and a description. Callers look up a type in
 * Generators and invoke the result with an id, so every call returns a separate instance rather
 * than a shared one.
 */
using System;
using System.Collections.Generic;
using BRITEVEX.GOTK.Core.Caravans.Upgrading.LimitedQuantities;

namespace BRITEVEX.GOTK.Core.Caravans.Upgrading.Presets
{
    internal static class UpgradesPresets
    {
        /// <summary>
        /// Five entries, one per listed UpgradeType; indexing with a type not listed here throws
        /// KeyNotFoundException.
        /// </summary>
        internal static Dictionary<UpgradeType, Func<long, IUpgrade>> Generators = new Dictionary<UpgradeType, Func<long, IUpgrade>>
            {
                { UpgradeType.PurebredHorses, id => PUREBRED_HORSES(id) },
                { UpgradeType.Scoundrels, id => SCOUNDRELS(id) },
                { UpgradeType.Swordsmen, id => SWORDSMEN(id) },
                { UpgradeType.SteelLocks, id => STEEL_LOCKS(id) },
                { UpgradeType.TrappedChests, id => TRAPPED_CHESTS(id) }
            };

        private static IUpgrade PUREBRED_HORSES(long id)
        {
            return new Upgrade(id, UpgradeType.PurebredHorses, 75, new LimitedQuantity(20), "Purebred Horses", "Purebred horses lower the cost of travelling");
        }

        private static IUpgrade SCOUNDRELS(long id)
        {
            // Scoundrels differ from the other presets by the largest integer (100) and the
            // smallest LimitedQuantity argument (10); all others pass 20.
            return new Upgrade(id, UpgradeType.Scoundrels, 100, new LimitedQuantity(10), "Scoundrels", "Scoundrels will sometimes steal goods and bring them to you");
        }

        private static IUpgrade SWORDSMEN(long id)
        {
            return new Upgrade(id, UpgradeType.Swordsmen, 50, new LimitedQuantity(20), "Swordsmen", "Swordsmen deter potential attacks on your caravan");
        }

        private static IUpgrade STEEL_LOCKS(long id)
        {
            return new Upgrade(id, UpgradeType.SteelLocks, 40, new LimitedQuantity(20), "Steel Chest Locks", "Steel chest locks make it harder for bandits to steal from your caravan");
        }

        private static IUpgrade TRAPPED_CHESTS(long id)
        {
            return new Upgrade(id, UpgradeType.TrappedChests, 40, new LimitedQuantity(20), "Trapped Chests", "Trapped chests protect against wolf attacks during your travels");
        }
    }
}
