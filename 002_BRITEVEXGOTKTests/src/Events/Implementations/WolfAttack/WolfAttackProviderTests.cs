/*
 * Checks how often the wolf attack provider offers an event, depending on the caravan's food and
 * swordsmen. Each provider sits on a caravan that a helper builds from a food amount and a list of
 * upgrades. The shared EventProviderChecker loops call TryProvide many times to judge never,
 * sometimes and not-always. The last test compares raw hit counts over a million attempts with and
 * without swordsmen.
 */
using NUnit.Framework;
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Caravans.Trading;
using BRITEVEX.GOTK.Core.Caravans.Travelling;
using BRITEVEX.GOTK.Core.Caravans.Upgrading;
using BRITEVEX.GOTK.Core.Caravans.FoodGoldStore;
using BRITEVEX.GOTK.Core.Caravans.Upgrading.LimitedQuantities;
using BRITEVEX.GOTK.Core.Events.Implementations;
using BRITEVEX.GOTK.Core.Events.Implementations.WolfAttack;
using BRITEVEX.GOTK.Tests.TestHelpers;

namespace BRITEVEX.GOTK.Tests.Events.Implementations.WolfAttack
{
    [TestFixture]
    internal sealed class WolfAttackProviderTests
    {

        [Test]
        public void TryProvide_NoFood_False()
        {
            // With zero food, the provider must decline on every one of the checker's attempts.
            IEventProvider wolfAttackProvider = this.Helper_MakeProvider(new IUpgrade[0], 0);
            EventProviderChecker.AssertNeverProvides(wolfAttackProvider);
        }

        [Test]
        public void TryProvide_SometimesProvides_True()
        {
            IEventProvider wolfAttackProvider = this.Helper_MakeProvider(new IUpgrade[0], 1000);
            EventProviderChecker.AssertSometimesProvides(wolfAttackProvider);
        }

        [Test]
        public void TryProvide_DoesntAlwaysProvide_False()
        {
            IEventProvider wolfAttackProvider = this.Helper_MakeProvider(new IUpgrade[0], 1000);
            EventProviderChecker.AssertDoesNotAlwaysProvide(wolfAttackProvider);
        }

        [Test]
        public void TryProvide_ProvidesLessOftenWhenCaravanHasSwordsmen()
        {
            int food = 1000;
            IEventProvider provider = this.Helper_MakeProvider(new IUpgrade[0], food);
            // A million attempts per caravan keep the hit counts large, so the ratio below
            // reflects the two rates rather than chance. The same food amount is used for both
            // caravans.
            int total = 1000000;
            int count = 0;
            for (int i = 0; i < total; i++)
            {
                Core.Events.IEvent trapEvent;
                if (provider.TryProvide(out trapEvent))
                {
                    count = count + 1;
                }
            }

            IUpgrade upgrade = new Core.Caravans.Upgrading.Upgrade(
                1,
                UpgradeType.Swordsmen,
                10,
                new LimitedQuantity(20, 20),
                string.Empty,
                string.Empty
            );
            IEventProvider swordsmenProvider = this.Helper_MakeProvider(new IUpgrade[] { upgrade }, food);
            int countWithSwordsmen = 0;
            for (int i = 0; i < total; i++)
            {
                Core.Events.IEvent trapEvent;
                if (swordsmenProvider.TryProvide(out trapEvent))
                {
                    countWithSwordsmen = countWithSwordsmen + 1;
                }
            }

            // Swordsmen must cut the hit rate by more than a quarter: for example, 100000 baseline
            // hits allow at most 74999 with swordsmen. If the baseline count were zero, the
            // division would give infinity or NaN and the assertion would fail.
            double percentage = (double)(countWithSwordsmen) / count;
            Assert.IsTrue(percentage < 0.75);
        }

        private IEventProvider Helper_MakeProvider(System.Collections.Generic.IEnumerable<IUpgrade> upgrades, int food)
        {
            // One store object is given to both the upgrading caravan and the caravan, so they see
            // the same food and gold.
            IFoodGoldStore foodGoldStore = FoodGoldStoreFactory.Create(food, 10000);
            IUpgradingCaravan upgradingCaravan = new UpgradingCaravan(foodGoldStore, upgrades);
            ICaravan caravan = new Core.Caravans.Caravan(foodGoldStore, null, null, upgradingCaravan);
            IEventProvider result = new WolfAttackProvider(caravan);
            return result;
        }
    }
}
