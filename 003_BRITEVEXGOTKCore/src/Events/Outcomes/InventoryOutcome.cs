/*
 * Immutable record of one inventory change: the item affected and a signed quantity difference.
 * The difference is negative for losses, as in the guards' seizure, and positive for gains, as in
 * the scoundrels' loot.
 */
using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;

namespace BRITEVEX.GOTK.Core.Events.Outcomes
{
    internal sealed class InventoryOutcome : IInventoryOutcome
    {
        private readonly IInventoryItem m_inventoryItem;
        private readonly int m_quantityDifference;

        internal InventoryOutcome(IInventoryItem inventoryItem, int quantityDifference)
        {
            m_inventoryItem = inventoryItem;
            m_quantityDifference = quantityDifference;
        }

        IInventoryItem IInventoryOutcome.InventoryItem
        {
            get { return m_inventoryItem; }
        }

        int IInventoryOutcome.QuantityDifference
        {
            get { return m_quantityDifference; }
        }
    }
}
