/*
 * Holds one inventory entry: a good, its quantity object and a numeric id, exposed only through
 * explicit IInventoryItem members. The quantity reference is stored as given, so changes made
 * through that object show up in later reads and in ToString.
 */
using BRITEVEX.GOTK.Core.Economies.Goods;

namespace BRITEVEX.GOTK.Core.Caravans.Trading.Inventory
{
    internal sealed class InventoryItem : IInventoryItem
    {
        private readonly IGood m_good;
        private readonly IQuantity m_quantity;
        private readonly long m_id;

        internal InventoryItem(
            IGood good,
            IQuantity quantity,
            long id)
        {
            m_good = good;
            m_quantity = quantity;
            m_id = id;
        }

        long IInventoryItem.Id
        {
            get { return m_id; }
        }

        IGood IInventoryItem.Good
        {
            get { return m_good; }
        }

        IQuantity IInventoryItem.Quantity
        {
            get { return m_quantity; }
        }

        /// <summary>
        /// Prints the id in brackets, then the current quantity and the good; for example, id 4
        /// holding 12 units gives "[4] 12 of " followed by the good's own text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[{2}] {0} of {1}",
                m_quantity.CurrentValue.ToString(),
                m_good.ToString(), m_id.ToString());
        }
    }
}
