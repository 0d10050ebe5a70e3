/*
 * Maps each preset good to a function that builds its price from the good's own price boundaries
 * and a fixed fluctuation interval. Generators looks up keys with GoodEqualityComparer, so a good
 * matches by that comparer's equality rather than by reference.
 */
using BRITEVEX.GOTK.Core.Economies.Goods;
using BRITEVEX.GOTK.Core.Economies.Goods.Comparer;
using BRITEVEX.GOTK.Core.Economies.Goods.Presets;
using BRITEVEX.GOTK.Core.Utilities.Intervals;
using System;
using System.Collections.Generic;

namespace BRITEVEX.GOTK.Core.Economies.Prices.Presets
{
    internal static class PricesPresets
    {
        /// <summary>
        /// Each of these properties builds a new interval on every read, so no two prices share an
        /// interval object. Gemstones alone use MinAverageInterval; the rest use
        /// BoundaryInclusiveInterval.
        /// </summary>
        private static IInterval GEMSTONES
        {
            get { return new MinAverageInterval(3, 7); }
        }

        private static IInterval OPIUM
        {
            get { return new BoundaryInclusiveInterval(3, 7); }
        }

        private static IInterval WINE
        {
            get { return new BoundaryInclusiveInterval(1, 3); }
        }

        private static IInterval FISH
        {
            get { return new BoundaryInclusiveInterval(1, 3); }
        }

        private static IInterval WEAPONS
        {
            get { return new BoundaryInclusiveInterval(1, 5); }
        }

        private static IInterval CLOTH
        {
            get { return new BoundaryInclusiveInterval(1, 5); }
        }

        private static IInterval SPICES
        {
            get { return new BoundaryInclusiveInterval(1, 3); }
        }

        private static IInterval MANUSCRIPTS
        {
            get { return new BoundaryInclusiveInterval(3, 7); }
        }

        private static IInterval LEATHER
        {
            get { return new BoundaryInclusiveInterval(1, 3); }
        }

        private static IInterval WHEAT
        {
            get { return new BoundaryInclusiveInterval(1, 4); }
        }

        /// <summary>
        /// Combines the good's boundaries, in modifiable form, with the fluctuation interval to
        /// make a Price.
        /// </summary>
        private static IPrice Convert(IGood good, IInterval fluctuationInterval)
        {
            return new Price(good.PriceBoundaries.ToModifiablePriceBoundaries(), fluctuationInterval);
        }

        /// <summary>
        /// Each lambda receives the good being priced, so the boundaries come from the caller's
        /// good while the key only selects which interval applies. A good outside these ten keys
        /// has no entry.
        /// </summary>
        internal static Dictionary<IGood, Func<IGood, IPrice>> Generators = new Dictionary<IGood, Func<IGood, IPrice>>(new GoodEqualityComparer())
        {
            { GoodsPresets.GEMSTONES, good => Convert(good, GEMSTONES) },
            { GoodsPresets.OPIUM, good => Convert(good, OPIUM) },
            { GoodsPresets.WINE, good => Convert(good, WINE) },
            { GoodsPresets.FISH, good => Convert(good, FISH) },
            { GoodsPresets.WEAPONS, good => Convert(good, WEAPONS) },
            { GoodsPresets.CLOTH, good => Convert(good, CLOTH) },
            { GoodsPresets.SPICES, good => Convert(good, SPICES) },
            { GoodsPresets.MANUSCRIPTS, good => Convert(good, MANUSCRIPTS) },
            { GoodsPresets.LEATHER, good => Convert(good, LEATHER) },
            { GoodsPresets.WHEAT, good => Convert(good, WHEAT) }
        };
    }
}
