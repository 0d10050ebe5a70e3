/*
 * Builds the buy/sell panel for a caravan by pairing each inventory item with the current
 * kingdom's commodity at the same index. The pairs are laid out as a set, each rendered by a
 * buy/sell control that also receives the caravan.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
using BRITEVEX.GOTK.Core.Economies.Commodities;
using BRITEVEX.GOTK.GUI.CoreExtensions.Utilities;
using BRITEVEX.GOTK.GUI.UI.Rendering.Sets;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.BuySell.BuySellSet
{
    internal static class BuySellSetFactory
    {
        internal static IRenderable Create(
            IBuySellFactory buySellFactory,
            Rectangle where,
            ICaravan caravan)
        {
            var inventoryArray = caravan.Trading.Inventory.ToArray();
            // Index i of this array is paired with index i of the inventory, so it must hold at
            // least as many entries, or the loop below throws IndexOutOfRangeException.
            var kingdomCommoditiesArray = caravan.RearrangeCurrentKingdomCommoditiesToMatchCaravan().ToArray();

            var combined = new System.Collections.Generic.List<
                Tuple<IInventoryItem, ICommodity>>();
            for (var i = 0; i < inventoryArray.Length; i++)
            {
                combined.Add(
                    new Tuple<IInventoryItem, ICommodity>(
                        inventoryArray[i],
                        kingdomCommoditiesArray[i]));
            }

            Func<Tuple<IInventoryItem, ICommodity>, Rectangle, IRenderable> generator = (item, position) =>
            {
                var buySell = buySellFactory.Create(item.Item1, item.Item2, caravan, position);
                return buySell;
            };

            var set = SetFactory.Create<Tuple<IInventoryItem, ICommodity>>(where,
                combined, generator);

            return set;
        }
    }
}
