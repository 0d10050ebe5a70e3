/*
 * Reports whether an outcome changes anything. It is true if there is any inventory or upgrade
 * entry, even one with a zero difference, or if the food-gold part reports changes.
 */
using System.Linq;

namespace BRITEVEX.GOTK.Core.Events.Outcomes
{
    public static class IOutcomeExtensions
    {
        public static bool HasAnyChanges(this IOutcome outcome)
        {
            bool hasInventoryChanges = outcome.InventoryOutcomes.Any();
            bool hasFoodGoldChanges = outcome.FoodGoldOutcome.HasChanges();
            bool hasUpgradeChanges = outcome.UpgradeOutcomes.Any();

            return hasInventoryChanges || hasFoodGoldChanges || hasUpgradeChanges;
        }
    }
}
