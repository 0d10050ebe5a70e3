/*
 * Checks how often PopularityDecreaseProvider offers an event for a given economy, handing the
 * repeated sampling to EventProviderChecker. An economy with no goods must never yield an event,
 * while one with two goods must yield one on some tries but not on all.
 */
using NUnit.Framework;
using BRITEVEX.GOTK.Core.Economies;
using BRITEVEX.GOTK.Core.Economies.Goods.Presets;
using BRITEVEX.GOTK.Core.Events;
using BRITEVEX.GOTK.Core.Events.Implementations;
using BRITEVEX.GOTK.Core.Events.Implementations.PopularityDecrease;
using BRITEVEX.GOTK.Tests.TestHelpers;

namespace BRITEVEX.GOTK.Tests.Events.Implementations.PopularityDecrease
{
    [TestFixture]
    internal sealed class PopularityDecreaseProviderTests
    {
        [Test]
        public void TryProvide_NoGoods_False()
        {
            // The empty goods array is the only difference from the setup of the other two tests.
            var economy = new Economy(new Core.Economies.Goods.IGood[0], null);

            IEventProvider sut = new PopularityDecreaseProvider(economy);

            EventProviderChecker.AssertNeverProvides(sut);
        }

        [Test]
        public void TryProvide_SometimesProvides_True()
        {
            var economy = new Economy(new[] { GoodsPresets.GEMSTONES, GoodsPresets.OPIUM }, null);

            IEventProvider sut = new PopularityDecreaseProvider(economy);

            EventProviderChecker.AssertSometimesProvides(sut);
        }

        [Test]
        public void TryProvide_DoesntAlwaysProvide_False()
        {
            var economy = new Economy(new[] { GoodsPresets.GEMSTONES, GoodsPresets.OPIUM }, null);

            IEventProvider sut = new PopularityDecreaseProvider(economy);

            EventProviderChecker.AssertDoesNotAlwaysProvide(sut);
        }
    }
}
