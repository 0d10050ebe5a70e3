/*
 * Extension methods that reorder a kingdom's traded commodities so that position i holds the
 * commodity for the same good as the caravan's inventory slot i. This lets both lists be walked
 * side by side.
 */
using System.Collections.Generic;
using System.Linq;
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
using BRITEVEX.GOTK.Core.Economies.Commodities;
using BRITEVEX.GOTK.Core.Economies.Goods;
using BRITEVEX.GOTK.Core.Kingdoms;

namespace BRITEVEX.GOTK.GUI.CoreExtensions.Utilities
{
    internal static class Utilities
    {
        internal static IEnumerable<ICommodity> RearrangeKingdomCommoditiesToMatchCaravan(this ICaravan caravan, IKingdom kingdom)
        {
            var inventory = caravan.Trading.Inventory.Select(x => x.Good).ToArray();
            // Maps each good to its inventory slot. Add throws if the inventory lists the same
            // good twice.
            var indices = new Dictionary<IGood, int>();

            for (var i = 0; i < inventory.Length; i++)
            {
                indices.Add(inventory[i], i);
            }

            // Slots for goods the kingdom does not trade stay null. For example, inventory [wood,
            // iron] with a kingdom trading only iron gives [null, iron]. A traded good missing
            // from the inventory makes the indexer throw.
            var arranged = new ICommodity[inventory.Length];

            foreach (var co in kingdom.TradedCommodities)
            {
                var index = indices[co.Good];
                arranged[index] = co;
            }

            return arranged;
        }

        internal static IEnumerable<ICommodity> RearrangeCurrentKingdomCommoditiesToMatchCaravan(this ICaravan caravan)
        {
            return RearrangeKingdomCommoditiesToMatchCaravan(caravan, caravan.Travelling.CurrentKingdom);
        }
    }
}
