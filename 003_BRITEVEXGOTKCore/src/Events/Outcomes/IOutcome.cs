/*
 * Event result that combines inventory, upgrade and food and gold differences with a description
 * and a favourable, neutral or adverse perception.
 */
using System.Collections.Generic;

namespace BRITEVEX.GOTK.Core.Events.Outcomes
{
    public interface IOutcome
    {
        IEnumerable<IInventoryOutcome> InventoryOutcomes { get; }
        IEnumerable<IUpgradeOutcome> UpgradeOutcomes { get; }
        IFoodGoldOutcome FoodGoldOutcome { get; }
        string Description { get; }
        Perception Perception { get; }
    }
}
