/*
 * These tests check how often a bandit-ambush provider produces an event for a caravan built from
 * given upgrades and inventory items. Each test wraps goods with mock price boundaries in
 * inventory items and passes them, with any upgrades, to Helper_MakeProvider, which puts them in a
 * trading caravan and an upgrading caravan inside one Caravan and hands that caravan to the
 * provider. Results are judged statistically from many TryProvide calls, either through
 * EventProviderChecker or by counting successes directly.
 */
namespace BRITEVEX.GOTK.Tests.Events.Implementations.BanditAmbush {
    using System.Collections.Generic;
    using System.Linq;

    using NUnit.Framework;

    using BRITEVEX.GOTK.Core.Caravans;
    using BRITEVEX.GOTK.Core.Caravans.FoodGoldStore;
    using BRITEVEX.GOTK.Core.Caravans.Travelling;
    using BRITEVEX.GOTK.Core.Caravans.Trading;
    using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
    using BRITEVEX.GOTK.Core.Caravans.Upgrading;
    using BRITEVEX.GOTK.Core.Caravans.Upgrading.LimitedQuantities;
    using BRITEVEX.GOTK.Core.Economies;
    using BRITEVEX.GOTK.Core.Economies.Goods;
    using BRITEVEX.GOTK.Core.Economies.Goods.Presets;
    using BRITEVEX.GOTK.Core.Events;
    using BRITEVEX.GOTK.Core.Events.Implementations;
    using BRITEVEX.GOTK.Core.Events.Implementations.BanditAmbush;
    using BRITEVEX.GOTK.Tests.TestHelpers;
    using BRITEVEX.GOTK.Tests.TestMocks;

    [TestFixture]
    sealed class BanditAmbushProviderTests {
        [Test]
        public void TryProvide_NoSuitableGoods_False() {
            // The test expects neither item to draw an ambush: the gemstones good has a low price
            // bound of 0, and the opium item is held with a parameterless Quantity.
            IGood badGood = new Good(MaterialsPresets.GEMSTONES, new ModifiablePriceBoundariesMock(0, 10000));
            IInventoryItem inventoryItem1 = new InventoryItem(badGood, new Quantity(100), 1);
            IGood goodGood = new Good(MaterialsPresets.OPIUM, new ModifiablePriceBoundariesMock(1000, 10000));
            IInventoryItem inventoryItem2 = new InventoryItem(goodGood, new Quantity(), 1);
            IEventProvider provider = this.Helper_MakeProvider(new IUpgrade[0], new[] { inventoryItem1, inventoryItem2 });

            EventProviderChecker.AssertNeverProvides(provider);
        }

        [Test]
        public void TryProvide_SometimesProvides_True() {
            // This good, with bounds 100 to 10000 and a quantity of 100, is the setup the
            // remaining tests treat as one an ambush can occur for.
            IGood good = new Good(MaterialsPresets.GEMSTONES, new ModifiablePriceBoundariesMock(100, 10000));
            IInventoryItem inventoryItem = new InventoryItem(good, new Quantity(100), 1);
            IEventProvider provider = this.Helper_MakeProvider(new IUpgrade[0], new[] { inventoryItem });

            EventProviderChecker.AssertSometimesProvides(provider);
        }

        [Test]
        public void TryProvide_DoesntAlwaysProvide_False() {
            IGood good = new Good(MaterialsPresets.GEMSTONES, new ModifiablePriceBoundariesMock(100, 10000));
            IInventoryItem inventoryItem = new InventoryItem(good, new Quantity(100), 1);
            IEventProvider provider = this.Helper_MakeProvider(new IUpgrade[0], new[] { inventoryItem });

            EventProviderChecker.AssertDoesNotAlwaysProvide(provider);
        }

        [Test]
        public void TryProvide_ProvidesLessOftenWhenCaravanHasSwordsmen() {
            IGood good = new Good(MaterialsPresets.GEMSTONES, new ModifiablePriceBoundariesMock(100, 10000));
            IInventoryItem inventoryItem = new InventoryItem(good, new Quantity(100), 1);
            IEventProvider providerBeforeSwordsmen = this.Helper_MakeProvider(new IUpgrade[0], new[] { inventoryItem });

            // A million calls per provider keeps the random counts large, so their ratio varies
            // little between runs.
            int attempts = 1000000;

            int providedBefore = 0;
            for (int i = 0; i < attempts; i++) {
                IEvent outEvent = null;
                if (providerBeforeSwordsmen.TryProvide(out outEvent)) {
                    providedBefore++;
                }
            }

            // Twenty swordsmen are given through LimitedQuantity(20, 20); the empty name and
            // description play no part in the check.
            IUpgrade swordsmen = new Upgrade(
                id: 1,
                type: UpgradeType.Swordsmen,
                pricePer: 10,
                quantity: new LimitedQuantity(20, 20),
                name: string.Empty,
                description: string.Empty);
            IUpgrade[] upgrades = new[] { swordsmen };
            // The same inventoryItem instance is reused and only the upgrades differ, so any
            // change in the count comes from the swordsmen.
            IEventProvider providerAfterSwordsmen = this.Helper_MakeProvider(upgrades, new[] { inventoryItem });

            int providedAfter = 0;
            for (int i = 0; i < attempts; i++) {
                IEvent outEvent = null;
                if (providerAfterSwordsmen.TryProvide(out outEvent)) {
                    providedAfter++;
                }
            }

            // For example, 40000 ambushes before and 25000 after gives 0.625, which passes, while
            // 30000 after gives exactly 0.75 and fails because the check is strict. If
            // providedBefore is 0, the division yields NaN or Infinity and the assert fails.
            double proportion = (double)providedAfter / providedBefore;

            Assert.IsTrue(proportion < 0.75);
        }

        private IEventProvider Helper_MakeProvider(IEnumerable<IUpgrade> upgrades, IEnumerable<IInventoryItem> inventoryItems) {
            IEconomy economy = new Economy(inventoryItems.Select(x => x.Good), commodityFactory: null);
            ITradingCaravan tradingCaravan = new TradingCaravan(foodGoldStore: null, inventory: inventoryItems);
            IUpgradingCaravan upgradingCaravan = new UpgradingCaravan(foodGoldStore: null, upgrades: upgrades);
            // The food/gold store and travelling caravan are null, so these tests only work while
            // building and running the provider needs neither.
            ICaravan caravan = new Caravan(foodGoldStore: null, travellingCaravan: null, tradingCaravan: tradingCaravan, upgradingCaravan: upgradingCaravan);
            IEventProvider provider = new BanditAmbushProvider(caravan);
            return provider;
        }
    }
}
