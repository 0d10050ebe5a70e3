/*
 * Checks whether an ArmedGuardsStopCaravanProvider offers its event, depending on how much opium
 * the caravan carries and how many scoundrels it has. Each test builds a provider through
 * Helper_MakeProvider with one pair of counts and passes it to one EventProviderChecker assertion.
 * With both counts at zero it must never provide. With either count, or both, set to one it must
 * sometimes provide but not always.
 */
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
using BRITEVEX.GOTK.Core.Economies.Commodities;
using BRITEVEX.GOTK.Core.Economies.Goods.Presets;
using BRITEVEX.GOTK.Core.Events.Implementations;
using BRITEVEX.GOTK.Core.Events.Implementations.ArmedGuardsStopCaravan;
using BRITEVEX.GOTK.Tests.TestHelpers;

namespace BRITEVEX.GOTK.Tests.Events.Implementations.ArmedGuardsStopCaravan
{
    [TestFixture]
    internal sealed class ArmedGuardsStopCaravanProviderTests
    {
        [Test]
        public void TryProvide_NoScoundrels_NoIllegalGoods_False()
        {
            // Zero opium in both stacks and zero scoundrels is the one case where the provider is
            // expected to offer nothing.
            IEventProvider provider = Helper_MakeProvider(0, 0);
            EventProviderChecker.AssertNeverProvides(provider);
        }

        [Test]
        public void TryProvide_SometimesProvides_NoScoundrels_True()
        {
            // Arguments are (opium, scoundrels), so this is one opium per stack and no scoundrels.
            IEventProvider provider = Helper_MakeProvider(1, 0);
            EventProviderChecker.AssertSometimesProvides(provider);
        }

        [Test]
        public void TryProvide_SometimesProvides_NoIllegalGoods_True()
        {
            // Reversed from the test above: no opium and one scoundrel, so either condition on its
            // own should let the event appear.
            IEventProvider provider = Helper_MakeProvider(0, 1);
            EventProviderChecker.AssertSometimesProvides(provider);
        }

        [Test]
        public void TryProvide_NoScoundrels_DoesntAlwaysProvide_False()
        {
            IEventProvider provider = Helper_MakeProvider(1, 0);
            EventProviderChecker.AssertDoesNotAlwaysProvide(provider);
        }

        [Test]
        public void TryProvide_NoIllegalGoods_DoesntAlwaysProvide_False()
        {
            IEventProvider provider = Helper_MakeProvider(0, 1);
            EventProviderChecker.AssertDoesNotAlwaysProvide(provider);
        }

        [Test]
        public void TryProvide_DoesntAlwaysProvide_False()
        {
            IEventProvider provider = Helper_MakeProvider(1, 1);
            EventProviderChecker.AssertDoesNotAlwaysProvide(provider);
        }

        [Test]
        public void TryProvide_SometimesProvides_True()
        {
            IEventProvider provider = Helper_MakeProvider(1, 1);
            EventProviderChecker.AssertSometimesProvides(provider);
        }

        /// <summary>
        /// Builds a caravan holding only what these tests vary, a trading inventory and a
        /// scoundrels upgrade; the food/gold store and the other caravan parts are passed as null.
        /// </summary>
        private IEventProvider Helper_MakeProvider(int opiumQuantity, int scoundrelsQuantity)
        {
            IInventoryItem gemstones =
                new InventoryItem(
                    GoodsPresets.GEMSTONES,
                    new Quantity(100),
                    1);

            // Opium is split over two stacks that each get opiumQuantity, so the caravan holds
            // twice that amount in total, with the gemstones stack placed between them in the
            // array.
            IInventoryItem opium1 =
                new InventoryItem(
                    GoodsPresets.OPIUM,
                    new Quantity(opiumQuantity),
                    2);

            IInventoryItem opium2 =
                new InventoryItem(
                    GoodsPresets.OPIUM,
                    new Quantity(opiumQuantity),
                    3);

            IInventoryItem[] inventory = new[] { opium1, gemstones, opium2 };

            IEconomy economy =
                new Economy(
                    inventory.Select(x => x.Good),
                    null);

            ITradingCaravan trading =
                new TradingCaravan(
                    null,
                    inventory);

            // Both LimitedQuantity values are set to scoundrelsQuantity, so passing 0 gives a
            // scoundrels upgrade that is present but holds nothing.
            IUpgrade scoundrelsUpgrade =
                new Upgrade(
                    1,
                    UpgradeType.Scoundrels,
                    1,
                    new LimitedQuantity(scoundrelsQuantity, scoundrelsQuantity),
                    string.Empty,
                    string.Empty);

            IUpgradingCaravan upgrading =
                new UpgradingCaravan(
                    null,
                    new[] { scoundrelsUpgrade });

            ICaravan caravan =
                new Caravan(
                    null,
                    null,
                    trading,
                    upgrading);

            // The provider receives only the caravan, so everything it decides on comes from the
            // objects assembled above.
            IEventProvider provider = new ArmedGuardsStopCaravanProvider(caravan);
            return provider;
        }
    }
}
