/*
 * Checks that a food-and-gold outcome reports changes whenever either amount is nonzero, of either
 * sign, and reports none only when both are zero.
 */
namespace BRITEVEX.GOTK.Tests.Events.Outcomes
{
    using BRITEVEX.GOTK.Core.Events.Outcomes;
    using NUnit.Framework;

    [TestFixture]
    internal sealed class IFoodGoldOutcomeExtensionsTests
    {
        [TestCase(1, -1, true)]
        [TestCase(-1, 0, true)]
        [TestCase(0, 1, true)]
        [TestCase(0, 0, false)]
        public void HasChanges(
            int food,
            int gold,
            bool expected)
        {
            // arrange
            IFoodGoldOutcome outcome = new FoodGoldOutcome(food, gold);

            // assert
            Assert.AreEqual(expected, outcome.HasChanges());
        }
    }
}
