/*
 * These tests check when the scoundrels-steal provider produces an event, depending on whether the
 * caravan has a Scoundrels upgrade, how many scoundrels it has, and whether the inventory is
 * empty. Helper_MakeProvider builds the caravan. It adds the upgrade only when hasScoundrels is
 * true, and then passes scoundrelQuantity as both LimitedQuantity arguments. How often events
 * occur is judged through EventProviderChecker, by calling the provider many times.
 */
namespace BRITEVEX.GOTK.Tests.Events.Implementations.ScoundrelsSteal {
    using NUnit.Framework;
    using BRITEVEX.GOTK.Core.Caravans;
    using BRITEVEX.GOTK.Core.Caravans.FoodGoldStore;
    using BRITEVEX.GOTK.Core.Caravans.Travelling;
    using BRITEVEX.GOTK.Core.Caravans.Trading;
    using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
    using BRITEVEX.GOTK.Core.Caravans.Upgrading;
    using BRITEVEX.GOTK.Core.Caravans.Upgrading.LimitedQuantities;
    using BRITEVEX.GOTK.Core.Economies;
    using BRITEVEX.GOTK.Core.Economies.Commodities;
    using BRITEVEX.GOTK.Core.Economies.Goods;
    using BRITEVEX.GOTK.Core.Economies.Goods.Presets;
    using BRITEVEX.GOTK.Core.Events.Implementations;
    using BRITEVEX.GOTK.Core.Events.Implementations.ScoundrelsSteal;
    using BRITEVEX.GOTK.Tests.TestHelpers;
    using System.Collections.Generic;
    using System.Linq;

    [TestFixture]
    sealed class ScoundrelsStealProviderTests {
        [Test]
        public void TryProvide_NoInventory_False() {
            // Ten scoundrels with an empty inventory must never give an event, so having
            // scoundrels alone is not enough.
            var provider = this.Helper_MakeProvider(true, 10, new IInventoryItem[0]);

            EventProviderChecker.AssertNeverProvides(provider);
        }

        [Test]
        public void TryProvide_NoScoundrels_False() {
            var inventoryItem = new InventoryItem(
                good: GoodsPresets.GEMSTONES,
                quantity: new Quantity(),
                id: 1);
            var inventoryItems = new[] { inventoryItem };
            // Because hasScoundrels is false, no upgrade is built, and the quantity argument of 0
            // is never used.
            var provider = this.Helper_MakeProvider(false, 0, inventoryItems);

            EventProviderChecker.AssertNeverProvides(provider);
        }

        [Test]
        public void TryProvide_ZeroQuantityScoundrels_False() {
            var inventoryItem = new InventoryItem(
                good: GoodsPresets.GEMSTONES,
                quantity: new Quantity(),
                id: 1);
            var inventoryItems = new[] { inventoryItem };
            // The upgrade exists but holds zero scoundrels, which must behave the same as having
            // no upgrade at all.
            var provider = this.Helper_MakeProvider(true, 0, inventoryItems);

            EventProviderChecker.AssertNeverProvides(provider);
        }

        [Test]
        public void TryProvide_SometimesProvides_True() {
            var inventoryItem1 = new InventoryItem(
                good: GoodsPresets.GEMSTONES,
                quantity: new Quantity(),
                id: 1);
            var inventoryItem2 = new InventoryItem(
                good: GoodsPresets.OPIUM,
                quantity: new Quantity(),
                id: 2);
            var inventoryItems = new[] { inventoryItem1, inventoryItem2 };
            // A single scoundrel with two inventory items must be enough for an event to occur at
            // least some of the time.
            var provider = this.Helper_MakeProvider(true, 1, inventoryItems);

            EventProviderChecker.AssertSometimesProvides(provider);
        }

        [Test]
        public void TryProvide_DoesntAlwaysProvide_False() {
            var inventoryItem1 = new InventoryItem(
                good: GoodsPresets.GEMSTONES,
                quantity: new Quantity(),
                id: 1);
            var inventoryItem2 = new InventoryItem(
                good: GoodsPresets.OPIUM,
                quantity: new Quantity(),
                id: 2);
            var inventoryItems = new[] { inventoryItem1, inventoryItem2 };
            // Even 100 scoundrels must not make the event certain on every call.
            var provider = this.Helper_MakeProvider(true, 100, inventoryItems);

            EventProviderChecker.AssertDoesNotAlwaysProvide(provider);
        }

        private IEventProvider Helper_MakeProvider(bool hasScoundrels, int scoundrelQuantity, IEnumerable<IInventoryItem> inventoryItems) {
            IEconomy economy = new Economy(inventoryItems.Select(x => x.Good), commodityFactory: null);
            ITradingCaravan tradingCaravan = new TradingCaravan(foodGoldStore: null, inventory: inventoryItems);

            // Starting from an empty array means the upgrading caravan gets no upgrades rather
            // than a null collection when hasScoundrels is false.
            var upgrades = new IUpgrade[0];
            if (hasScoundrels) {
                var scoundrels = new Upgrade(
                    id: 1,
                    type: UpgradeType.Scoundrels,
                    pricePer: 1,
                    quantity: new LimitedQuantity(scoundrelQuantity, scoundrelQuantity),
                    name: string.Empty,
                    description: string.Empty);
                upgrades = new[] { scoundrels };
            }

            IUpgradingCaravan upgradingCaravan = new UpgradingCaravan(foodGoldStore: null, upgrades: upgrades);
            // The food/gold store and travelling caravan are null, so these tests only work while
            // the provider needs only the trading and upgrading parts.
            ICaravan caravan = new Caravan(foodGoldStore: null, travellingCaravan: null, tradingCaravan: tradingCaravan, upgradingCaravan: upgradingCaravan);
            IEventProvider provider = new ScoundrelsStealProvider(caravan);

            return provider;
        }
    }
}
