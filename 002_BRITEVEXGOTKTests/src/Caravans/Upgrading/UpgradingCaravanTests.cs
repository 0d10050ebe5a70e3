/*
 * Tests UpgradingCaravan.Buy using upgrades made by the preset generators and a store built by
 * FoodGoldStoreFactory. A purchase must fail when the upgrade is not among those the caravan was
 * built with. Otherwise it succeeds, charging CalculatePriceForQuantity for the amount and raising
 * the upgrade's own quantity.
 */
using System;
using NUnit.Framework;
using BRITEVEX.GOTK.Core.Caravans.FoodGoldStore;
using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
using BRITEVEX.GOTK.Core.Caravans.Upgrading;
using BRITEVEX.GOTK.Core.Caravans.Upgrading.Presets;

namespace BRITEVEX.GOTK.Tests.Caravans.Upgrading
{
    [TestFixture]
    internal sealed class UpgradingCaravanTests
    {
        [Test]
        public void Buy_NotMatched()
        {
            IFoodGoldStore foodGoldStore
                = FoodGoldStoreFactory
                .Create(100000, 100000);

            // The caravan holds only a steel locks upgrade, so buying horses must find no match and
            // throw.
            IUpgradingCaravan caravan = new UpgradingCaravan(
                foodGoldStore,
                new[] { UpgradesPresets
                    .Generators[UpgradeType.SteelLocks]
                    .Invoke(1) });

            IUpgrade horses = UpgradesPresets
                .Generators[UpgradeType.PurebredHorses]
                .Invoke(2);

            Assert.Throws<ArgumentException>(() =>
                caravan.Buy(horses, 1));
        }

        [Test]
        public void Buy_Success()
        {
            int goldAmount = 100000;

            IFoodGoldStore foodGoldStore
                = FoodGoldStoreFactory
                .Create(100000, goldAmount);

            IUpgrade upgrade = UpgradesPresets
                .Generators[UpgradeType.PurebredHorses]
                .Invoke(2);

            // Read before Buy because the caravan changes this same upgrade object, which the test
            // also passed to the constructor, rather than a separate inventory item.
            int quantityBefore = upgrade.Quantity.CurrentValue;

            IUpgradingCaravan caravan = new UpgradingCaravan(
                foodGoldStore,
                new[] { UpgradesPresets
                    .Generators[UpgradeType.SteelLocks]
                    .Invoke(1), upgrade });

            caravan.Buy(upgrade, 1);

            // With 100000 gold the purchase is affordable, and the expected balance is the
            // starting gold minus the price the upgrade reports for one unit.
            Assert.AreEqual(
                goldAmount - upgrade.CalculatePriceForQuantity(1),
                foodGoldStore.Gold);

            Assert.AreEqual(
                quantityBefore + 1,
                upgrade.Quantity.CurrentValue);
        }
    }
}
