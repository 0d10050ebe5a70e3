/*
 * Creates inventory items for goods, each with a new empty Quantity and an id one higher than the
 * last. The counter starts at -1, so this instance's first item gets id 0.
 */
using BRITEVEX.GOTK.Core.Economies.Goods;

namespace BRITEVEX.GOTK.Core.Caravans.Trading.Inventory
{
    internal sealed class InventoryItemFactory
        :
            IInventoryItemFactory
    {
        private long m_lastInventoryItemId;

        internal InventoryItemFactory()
        {
            m_lastInventoryItemId = -1;
        }

        IInventoryItem IInventoryItemFactory.Create(IGood good)
        {
            m_lastInventoryItemId++;
            return new InventoryItem(good, new Quantity(), m_lastInventoryItemId);
        }
    }
}
