/*
 * Internal factory that builds an inventory item for a given good.
 */
using BRITEVEX.GOTK.Core.Economies.Goods;

namespace BRITEVEX.GOTK.Core.Caravans.Trading.Inventory
{
    internal interface IInventoryItemFactory
    {
        IInventoryItem Create(IGood good);
    }
}
