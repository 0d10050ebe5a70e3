/*
 * Builds a trading caravan with one inventory item per economy good, in the economy's order, each
 * created through the supplied item factory.
 */
using BRITEVEX.GOTK.Core.Caravans.FoodGoldStore;
using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
using BRITEVEX.GOTK.Core.Economies;
using System.Linq;

namespace BRITEVEX.GOTK.Core.Caravans.Trading
{
    internal static class TradingCaravanFactory
    {
        internal static ITradingCaravan Create(IFoodGoldStore foodGoldStore, IEconomy economy, IInventoryItemFactory inventoryItemFactory)
        {
            var inventory = economy.Goods.Select(x => inventoryItemFactory.Create(x)).ToList();
            return new TradingCaravan(foodGoldStore, inventory);
        }
    }
}
