using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
using BRITEVEX.GOTK.Core.Economies.Commodities;
using BRITEVEX.GOTK.GUI.CoreExtensions.Utilities;
using BRITEVEX.GOTK.GUI.UI.Rendering.Sets;
using System;
using System.Linq;
using Microsoft.Xna.Framework;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.SellAll.SellAllSet
{
    /// <summary>
    /// A factory to create sell all sets.
    /// </summary>
    internal static class SellAllSetFactory
    {
        /// <summary>
        /// Creates a new sell all set: one button per inventory item, paired by index with the
        /// current kingdom's commodity for the same goods.
        /// </summary>
        internal static IRenderable Create(ISellAllFactory sellAllFactory, Rectangle where, ICaravan caravan)
        {
            var inventory = caravan.Trading.Inventory.ToArray();
            var commodities = caravan.RearrangeCurrentKingdomCommoditiesToMatchCaravan().ToArray();
            var group = inventory.Select((item, index) => new Tuple<IInventoryItem, ICommodity>(item, commodities[index]));

            Func<Tuple<IInventoryItem, ICommodity>, Rectangle, IRenderable> createItem = (item, position) =>
                sellAllFactory.Create(item.Item1, item.Item2, caravan, position);

            return SetFactory.Create(where, group, createItem);
        }
    }
}
