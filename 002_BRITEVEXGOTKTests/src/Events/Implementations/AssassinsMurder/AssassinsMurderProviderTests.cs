/*
 * Checks when AssassinsMurderProvider offers its event, with the tests varying only the Swordsmen
 * upgrade of the caravan. Each test builds an UpgradingCaravan and wraps it in a Caravan whose
 * other parts are null, so the provider must work from the upgrades alone. No Swordsmen upgrade,
 * or one whose LimitedQuantity is built from 0, must never yield the event. One built from (10,
 * 10) must yield it on some attempts but not on every one.
 */
namespace BRITEVEX.GOTK.Tests.Events.Implementations.AssassinsMurder
{
    using NUnit.Framework;

    using BRITEVEX.GOTK.Core.Caravans;
    using BRITEVEX.GOTK.Core.Caravans.Upgrading;
    using BRITEVEX.GOTK.Core.Caravans.Upgrading.LimitedQuantities;
    using BRITEVEX.GOTK.Core.Events.Implementations;
    using BRITEVEX.GOTK.Tests.TestHelpers;

    [TestFixture]
    internal sealed class AssassinsMurderProviderTests
    {
        [Test]
        public void TryProvide_NoSwordsmen_False()
        {
            // An empty upgrade array, so the caravan has no Swordsmen upgrade at all.
            IUpgradingCaravan upgradingCaravan = new UpgradingCaravan(null, new IUpgrade[0]);
            ICaravan caravan = new Caravan(null, null, null, upgradingCaravan);
            IEventProvider provider = new BRITEVEX.GOTK.Core.Events.Implementations.AssassinsMurder.AssassinsMurderProvider(caravan);

            EventProviderChecker.AssertNeverProvides(provider);
        }

        [Test]
        public void TryProvide_ZeroSwordsmen_False()
        {
            // The upgrade exists but its LimitedQuantity is built from 0, and this must be treated
            // like having none.
            var swordsmen = new Upgrade(1, UpgradeType.Swordsmen, 1, new LimitedQuantity(0), string.Empty, string.Empty);
            IUpgradingCaravan upgradingCaravan = new UpgradingCaravan(null, new []{swordsmen});
            ICaravan caravan = new Caravan(null, null, null, upgradingCaravan);
            IEventProvider provider = new BRITEVEX.GOTK.Core.Events.Implementations.AssassinsMurder.AssassinsMurderProvider(caravan);

            EventProviderChecker.AssertNeverProvides(provider);
        }

        [Test]
        public void TryProvide_SometimesProvides_True()
        {
            var swordsmen = new Upgrade(1, UpgradeType.Swordsmen, 1, new LimitedQuantity(10, 10), string.Empty, string.Empty);
            IUpgradingCaravan upgradingCaravan = new UpgradingCaravan(null, new[]{swordsmen});
            ICaravan caravan = new Caravan(null, null, null, upgradingCaravan);
            IEventProvider provider = new BRITEVEX.GOTK.Core.Events.Implementations.AssassinsMurder.AssassinsMurderProvider(caravan);

            EventProviderChecker.AssertSometimesProvides(provider);
        }

        [Test]
        public void TryProvide_DoesntAlwaysProvide_False()
        {
            var swordsmen = new Upgrade(1, UpgradeType.Swordsmen, 1, new LimitedQuantity(10, 10), string.Empty, string.Empty);
            IUpgradingCaravan upgradingCaravan = new UpgradingCaravan(null, new [] { swordsmen });
            ICaravan caravan = new Caravan(null, null, null, upgradingCaravan);
            IEventProvider provider = new BRITEVEX.GOTK.Core.Events.Implementations.AssassinsMurder.AssassinsMurderProvider(caravan);

            // Together with the previous test this requires the outcome not to be fixed for this
            // caravan: provided sometimes, but not on every attempt.
            EventProviderChecker.AssertDoesNotAlwaysProvide(provider);
        }
    }
}
