using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
using BRITEVEX.GOTK.Core.Economies.Commodities;
using BRITEVEX.GOTK.GUI.CoreExtensions.Utilities;
using BRITEVEX.GOTK.GUI.UI.Rendering.Sets;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.BuyMax.BuyMaxSet
{
    /// <summary>
    /// A factory to create buy max sets.
    /// </summary>
    internal static class BuyMaxSetFactory
    {
        /// <summary>
        /// Creates a new buy max set.
        /// </summary>
        /// <param name="buyMaxFactory">A buy max factory.</param>
        /// <param name="where">Where to place the set.</param>
        /// <param name="caravan">The caravan.</param>
        /// <returns>A buy max set.</returns>
        internal static IRenderable Create(IBuyMaxFactory buyMaxFactory, Rectangle where, ICaravan caravan)
        {
            // The inventory and the rearranged commodities are paired by index, so both must be in
            // the same order. commodities must hold at least as many entries as inventory, or the
            // loop throws.
            var inventory = caravan.Trading.Inventory.ToArray();
            // Both sequences are turned into arrays once, so the pairing uses a fixed snapshot
            // taken when this set is built.
            var commodities = caravan.RearrangeCurrentKingdomCommoditiesToMatchCaravan().ToArray();
            var group = new List<Tuple<IInventoryItem, ICommodity>>();
            for (int index = 0; index < inventory.Length; index++)
            {
                group.Add(new Tuple<IInventoryItem, ICommodity>(inventory[index], commodities[index]));
            }

            // Each pair becomes one sell-all control at the position the set gives it. If the
            // inventory is empty, the set has no items.
            Func<Tuple<IInventoryItem, ICommodity>, Rectangle, IRenderable> createItem = (item, position) =>
            {
                IRenderable buyMax = buyMaxFactory.Create(item.Item1, item.Item2, caravan, position);
                return buyMax;
            };

            IRenderable buyMaxSet = SetFactory.Create(where, group, createItem);
            return buyMaxSet;
        }
    }
}
