/*
 * Helpers for one inventory item: finding the single commodity a kingdom trades for the item's
 * good, and valuing the item's stock at its good's lowest price.
 */
using BRITEVEX.GOTK.Core.Economies.Commodities;
using BRITEVEX.GOTK.Core.Kingdoms;
using BRITEVEX.GOTK.Core.Utilities.Miscellaneous;
using System;
using System.Linq;

namespace BRITEVEX.GOTK.Core.Caravans.Trading.Inventory
{
    public static class IInventoryItemExtensions
    {
        public static ICommodity MatchToCommodityInKingdom(this IInventoryItem inventoryItem, IKingdom kingdom)
        {
            var commodity = kingdom.TradedCommodities.Where(x => inventoryItem.Good.Equals(x.Good)).ToList();
            Assertions.AssertOne(commodity.Count, "More or less than one matched");
            return commodity.First();
        }

        public static int GetMinimumTotalValue(this IInventoryItem inventoryItem)
        {
            // Example: 5 units of a good whose low bound is 2 give 10.
            return inventoryItem.Quantity.CurrentValue * inventoryItem.Good.PriceBoundaries.LowBound;
        }
    }
}
