/*
 * Checks the swordsmen losses produced by the assassins' murder event against a caravan whose only
 * upgrade is swordsmen. A helper builds that caravan and the event around it and hands the caravan
 * back. Each test can then compare the outcome's reported quantity change with the swordsman count
 * left on the caravan itself, which means the outcome must already have applied the loss. Three or
 * fewer swordsmen are all lost. With more, at least three die and at least a quarter survive, and
 * every outcome must be perceived as adverse.
 */
using System.Linq;
using NUnit.Framework;
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Caravans.Travelling;
using BRITEVEX.GOTK.Core.Caravans.Trading;
using BRITEVEX.GOTK.Core.Caravans.FoodGoldStore;
using BRITEVEX.GOTK.Core.Caravans.Upgrading;
using BRITEVEX.GOTK.Core.Caravans.Upgrading.LimitedQuantities;
using BRITEVEX.GOTK.Core.Events;
using BRITEVEX.GOTK.Core.Events.Implementations.AssassinsMurder;
using BRITEVEX.GOTK.Core.Events.Outcomes;

namespace BRITEVEX.GOTK.Tests.Events.Implementations.AssassinsMurder
{
    [TestFixture]
    internal sealed class AssassinsMurderTests
    {
        [Test]
        public void TypeCheck()
        {
            // A null caravan is enough here, because reading Type has to work without any caravan.
            IEvent testEvent = new Core.Events.Implementations.AssassinsMurder.AssassinsMurder(null);
            Assert.AreEqual(EventType.AssassinsMurder, testEvent.Type);
        }

        [TestCase(1)]
        [TestCase(2)]
        [TestCase(3)]
        public void GetOutcome_HasLessThanOrMinimumToKill_AllAreKilled(int swordsmenCount)
        {
            ICaravan originalCaravanState;
            IEvent testEvent = Helper_MakeEvent(swordsmenCount, out originalCaravanState);

            IOutcome testOutcome = testEvent.GetOutcome();
            // First throws if the outcome has no swordsmen entry, so the test also requires that
            // one is reported.
            int deltaSwordsmenQuantity = testOutcome.UpgradeOutcomes.Where(x => x.Upgrade.Type == UpgradeType.Swordsmen).First().QuantityDifference;
            int newSwordsmenCurrentQuantity = originalCaravanState.Upgrading.Upgrades.Where(x => x.Type == UpgradeType.Swordsmen).First().Quantity.CurrentValue;

            Assert.IsTrue(deltaSwordsmenQuantity == -1 * swordsmenCount);
            Assert.AreEqual(0, newSwordsmenCurrentQuantity);
            Assert.AreEqual(Perception.Adverse, testOutcome.Perception);
        }

        [TestCase(4)]
        [TestCase(5)]
        [TestCase(6)]
        [TestCase(7)]
        [TestCase(8)]
        [TestCase(9)]
        [TestCase(20)]
        [TestCase(50)]
        [TestCase(1000)]
        public void GetOutcome_HasMoreThanMinimumToKill_UpToThreeQuartersKilled(int swordsmenCount)
        {
            // The check is repeated over 10000 freshly built events so that any spread in how many
            // are killed gets exercised, and every run must stay within bounds.
            int iterations = 10000;
            for (int i = 0; i < iterations; i++)
            {
                int minimumToKill = 3;

                ICaravan originalCaravanState;
                IEvent testEvent = Helper_MakeEvent(swordsmenCount, out originalCaravanState);

                IOutcome testOutcome = testEvent.GetOutcome();
                int deltaSwordsmenQuantity = testOutcome.UpgradeOutcomes.Where(x => x.Upgrade.Type == UpgradeType.Swordsmen).First().QuantityDifference;
                int newSwordsmenCurrentQuantity = originalCaravanState.Upgrading.Upgrades.Where(x => x.Type == UpgradeType.Swordsmen).First().Quantity.CurrentValue;

                //Enough to kill
                Assert.IsTrue(deltaSwordsmenQuantity <= -1 * minimumToKill);
                // Example: with 4 swordsmen at least 3 must die and at least 1 of 4 (0.25) must
                // remain, so exactly 3 are lost. With 20, between 3 and 15 may die.
                double proportionRemaining = (double)newSwordsmenCurrentQuantity / swordsmenCount;
                //But not too many...
                Assert.GreaterOrEqual(proportionRemaining, 0.25);
                Assert.AreEqual(Perception.Adverse, testOutcome.Perception);
            }
        }

        private IEvent Helper_MakeEvent(int swordsmenQuantity, out ICaravan caravan)
        {
            IUpgrade swordsmenUpgrade = new Core.Caravans.Upgrading.Upgrade(
                1,
                UpgradeType.Swordsmen,
                10,
                new LimitedQuantity(swordsmenQuantity, swordsmenQuantity + 5),
                string.Empty,
                string.Empty
            );
            // Only the upgrading part of the caravan is supplied and the other caravan parts are
            // null, so the event is exercised with swordsmen data alone.
            IUpgradingCaravan upgradingCaravan = new UpgradingCaravan(null, new IUpgrade[] { swordsmenUpgrade });
            caravan = new Core.Caravans.Caravan(null, null, null, upgradingCaravan);
            IEvent result = new Core.Events.Implementations.AssassinsMurder.AssassinsMurder(caravan);
            return result;
        }
    }
}
