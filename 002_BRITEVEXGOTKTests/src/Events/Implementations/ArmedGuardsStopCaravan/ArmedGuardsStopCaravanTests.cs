/*
 * Verifies the armed guards event in two ways: it must report the ArmedGuardsStopCaravan type, and
 * GetOutcome must strip the caravan of its illegal goods and scoundrels while leaving legal goods
 * alone. It also checks that the event costs gold whenever the caravan has any. Helper_MakeEvent
 * builds a caravan whose trading part and root share one food/gold store. It returns that caravan
 * through an out parameter, so the test can compare the changed caravan against the differences
 * reported in the outcome.
 */
using System.Linq;

using NUnit.Framework;

using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Caravans.FoodGoldStore;
using BRITEVEX.GOTK.Core.Caravans.Trading;
using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
using BRITEVEX.GOTK.Core.Caravans.Upgrading;
using BRITEVEX.GOTK.Core.Caravans.Upgrading.LimitedQuantities;
using BRITEVEX.GOTK.Core.Economies;
using BRITEVEX.GOTK.Core.Economies.Commodities;
using BRITEVEX.GOTK.Core.Economies.Goods.Presets;
using BRITEVEX.GOTK.Core.Events;
using BRITEVEX.GOTK.Core.Events.Implementations.ArmedGuardsStopCaravan;
using BRITEVEX.GOTK.Core.Events.Outcomes;

namespace BRITEVEX.GOTK.Tests.Events.Implementations.ArmedGuardsStopCaravan
{
    [TestFixture]
    internal sealed class ArmedGuardsStopCaravanTests
    {
        [Test]
        public void TypeCheck()
        {
            // The class is written with global:: because, inside this test namespace whose last
            // segment is also ArmedGuardsStopCaravan, the bare name would resolve to the
            // namespace; a null caravan is enough to read Type.
            IEvent actual = new global::BRITEVEX.GOTK.Core.Events.Implementations.ArmedGuardsStopCaravan.ArmedGuardsStopCaravan(null);
            Assert.AreEqual(EventType.ArmedGuardsStopCaravan, actual.Type);
        }

        /// <summary>
        /// Arguments are (scoundrels, opium, starting gold), each drawn from 0, 1 and 100; no case
        /// has both scoundrels and opium at zero, so every case has something to take.
        /// </summary>
        [TestCase(1, 100, 1)]
        [TestCase(100, 1, 1)]
        [TestCase(0, 100, 0)]
        [TestCase(0, 100, 1)]
        [TestCase(1, 100, 100)]
        [TestCase(1, 1, 100)]
        [TestCase(100, 0, 0)]
        [TestCase(100, 1, 0)]
        [TestCase(100, 0, 1)]
        [TestCase(1, 1, 0)]
        [TestCase(0, 1, 100)]
        [TestCase(100, 100, 100)]
        [TestCase(1, 0, 0)]
        [TestCase(0, 100, 100)]
        [TestCase(100, 100, 1)]
        [TestCase(1, 1, 1)]
        [TestCase(100, 100, 0)]
        [TestCase(100, 1, 100)]
        [TestCase(1, 100, 0)]
        [TestCase(1, 0, 100)]
        [TestCase(0, 1, 0)]
        [TestCase(0, 1, 1)]
        public void GetOutcome_Success(int scoundrelsQuantity, int opiumQuantity, int initialGold)
        {
            // The gemstones stack is given this quantity, so the legal-goods check below compares
            // against it.
            const int GEMSTONES_QUANTITY = 30;

            ICaravan caravan;
            IEvent evt = Helper_MakeEvent(
                opiumQuantity,
                GEMSTONES_QUANTITY,
                scoundrelsQuantity,
                initialGold,
                out caravan);

            IOutcome actual = evt.GetOutcome();

            // Adverse is expected in every case, even when only one of opium or scoundrels is
            // present or the caravan starts with no gold.
            Assert.AreEqual(Perception.Adverse, actual.Perception);

            // Every illegal stack must be emptied; because opium sits in two stacks, both have to
            // reach zero, not just the first one found.
            Assert.IsTrue(
                caravan
                    .Trading
                    .Inventory
                    .Where(x => !x.Good.Material.IsLegal)
                    .All(x => x.Quantity.CurrentValue == 0));

            // Gemstones are the only legal good in the inventory, so the first legal item is that
            // stack, and it must still hold all 30.
            Assert.AreEqual(
                GEMSTONES_QUANTITY,
                caravan
                .Trading
                .Inventory
                .Where(x => x.Good.Material.IsLegal)
                .First()
                .Quantity.CurrentValue);

            // Each inventory outcome must equal minus one stack's opium count, so outcomes are
            // counted per stack: with 100 opium in each of the two stacks, each outcome reads
            // -100, not the -200 total.
            Assert.IsTrue(
                actual
                    .InventoryOutcomes
                    .All(x => x.QuantityDifference == -1 * opiumQuantity));

            // Every scoundrels upgrade must end at zero, whatever count it started with.
            Assert.IsTrue(
                caravan
                    .Upgrading
                    .Upgrades
                    .Where(x => x.Type == UpgradeType.Scoundrels)
                    .All(x => x.Quantity.CurrentValue == 0));

            Assert.IsTrue(
                actual
                    .UpgradeOutcomes
                    .All(x => x.QuantityDifference == -1 * scoundrelsQuantity));

            // Any positive starting gold must strictly drop, while a caravan with no gold stays at
            // zero, so in these cases gold never goes negative.
            if (initialGold > 0)
            {
                Assert.Less(caravan.FoodGoldStore.Gold, initialGold);
            }
            else
            {
                Assert.AreEqual(0, caravan.FoodGoldStore.Gold);
            }

            // Ties the reported difference to the real store; for example, starting with 100 and
            // ending with 60 requires a GoldDifference of -40.
            Assert.AreEqual(
                caravan.FoodGoldStore.Gold,
                actual.FoodGoldOutcome.GoldDifference + initialGold);
        }

        /// <summary>
        /// The out caravan lets the caller inspect the same objects that the event changes.
        /// </summary>
        private IEvent Helper_MakeEvent(
            int opiumQuantity,
            int gemstonesQuantity,
            int scoundrelsQuantity,
            int gold,
            out ICaravan caravan)
        {
            // Gold goes in the middle constructor argument, and this one store instance is handed
            // to both the trading caravan and the caravan itself, so both share a single gold
            // balance.
            IFoodGoldStore foodGoldStore =
                new FoodGoldStore(0, gold, 0);

            IInventoryItem gemstones =
                new InventoryItem(
                    GoodsPresets.GEMSTONES,
                    new Quantity(gemstonesQuantity),
                    1);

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
                    foodGoldStore,
                    inventory);

            // Both LimitedQuantity values equal scoundrelsQuantity, which the assertions treat as
            // the starting count that must fall to zero.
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

            caravan =
                new Caravan(
                    foodGoldStore,
                    null,
                    trading,
                    upgrading);

            IEvent evt = new global::BRITEVEX.GOTK.Core.Events.Implementations.ArmedGuardsStopCaravan.ArmedGuardsStopCaravan(caravan);

            return evt;
        }
    }
}
