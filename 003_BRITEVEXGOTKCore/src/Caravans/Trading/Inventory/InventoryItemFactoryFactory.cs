/*
 * Returns a new InventoryItemFactory on every call, typed only as IInventoryItemFactory.
 */
namespace BRITEVEX.GOTK.Core.Caravans.Trading.Inventory
{
    internal static class InventoryItemFactoryFactory
    {
        #region Internal Static Methods

        internal static IInventoryItemFactory Create()
        {
            return new InventoryItemFactory();
        }

        #endregion
    }
}
