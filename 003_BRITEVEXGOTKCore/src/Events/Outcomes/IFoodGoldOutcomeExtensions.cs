/*
 * Reports whether an outcome changes anything: true when either the food difference or the gold
 * difference is nonzero.
 */
namespace BRITEVEX.GOTK.Core.Events.Outcomes
{
    public static class IFoodGoldOutcomeExtensions
    {
        public static bool HasChanges(this IFoodGoldOutcome outcome)
        {
            var foodHasChanges = outcome.FoodDifference != 0;

            var goldHasChanges = outcome.GoldDifference != 0;

            return foodHasChanges || goldHasChanges;
        }
    }
}
