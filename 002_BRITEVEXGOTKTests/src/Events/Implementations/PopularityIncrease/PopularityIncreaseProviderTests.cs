/*
 * Checks PopularityIncreaseProvider against an Economy built from an array of goods and a null
 * second argument. With no goods the provider must never produce its event. With the GEMSTONES and
 * OPIUM presets it must produce it on some attempts and not on every one.
 */
namespace BRITEVEX.GOTK.Tests.Events.Implementations.PopularityIncrease
{
    using NUnit.Framework;

    using BRITEVEX.GOTK.Core.Economies;
    using BRITEVEX.GOTK.Core.Economies.Goods;
    using BRITEVEX.GOTK.Core.Economies.Goods.Presets;
    using BRITEVEX.GOTK.Core.Events.Implementations;
    using BRITEVEX.GOTK.Tests.TestHelpers;

    [TestFixture]
    internal sealed class PopularityIncreaseProviderTests
    {
        [Test]
        public void TryProvide_NoGoods_False()
        {
            // The empty goods array is the only difference from the other tests, and it must stop
            // the event entirely.
            var economy = new Economy(new IGood[0], null);
            IEventProvider provider = new BRITEVEX.GOTK.Core.Events.Implementations.PopularityIncrease.PopularityIncreaseProvider(economy);

            EventProviderChecker.AssertNeverProvides(provider);
        }

        [Test]
        public void TryProvide_SometimesProvides_True()
        {
            // Arrange
            var economy = new Economy(
                    new IGood[] { GoodsPresets.GEMSTONES,
                            GoodsPresets.OPIUM }, null);
            IEventProvider provider = new BRITEVEX.GOTK.Core.Events.Implementations.PopularityIncrease.PopularityIncreaseProvider(economy);

            // Assert
            EventProviderChecker.AssertSometimesProvides(provider);
        }

        [Test]
        public void TryProvide_DoesntAlwaysProvide_False()
        {
            // Arrange
            var economy = new Economy(
                new IGood[] { GoodsPresets.GEMSTONES,
                            GoodsPresets.OPIUM }, null);
            // Same economy as the previous test; the two assertions are split so each outcome is
            // reported on its own.
            IEventProvider provider = new BRITEVEX.GOTK.Core.Events.Implementations.PopularityIncrease.PopularityIncreaseProvider(economy);

            // Assert
            EventProviderChecker.AssertDoesNotAlwaysProvide(provider);
        }
    }
}
