/*
 * Outcome part that names an inventory item and its integer quantity difference.
 */
using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;

namespace BRITEVEX.GOTK.Core.Events.Outcomes
{
    public interface IInventoryOutcome
    {
        IInventoryItem InventoryItem { get; }
        int QuantityDifference { get; }
    }
}
