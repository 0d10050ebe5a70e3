/*
 * Inventory entry that pairs an id and a good with a changeable quantity.
 */
using BRITEVEX.GOTK.Core.Economies.Goods;

namespace BRITEVEX.GOTK.Core.Caravans.Trading.Inventory
{
    public interface IInventoryItem
    {
        long Id { get; }
        IGood Good { get; }
        IQuantity Quantity { get; }
    }
}
