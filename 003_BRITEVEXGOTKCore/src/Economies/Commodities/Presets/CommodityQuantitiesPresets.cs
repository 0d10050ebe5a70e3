/*
 * Supplies starting commodity settings for the ten preset goods, each built from four intervals
 * named price, amount, trend and fluctuation. Each private getter builds a fresh CommodityQuantity
 * whenever it is read. The Generators table maps a good to a factory delegate; a caller looks up a
 * good and invokes the delegate to get a new settings object. GoodsPresets creates a new Good
 * object on every read, so the key stored here and a good read later are different objects, and
 * matching depends on GoodEqualityComparer rather than on object identity.
 */
using BRITEVEX.GOTK.Core.Economies.Goods;
using BRITEVEX.GOTK.Core.Economies.Goods.Comparer;
using BRITEVEX.GOTK.Core.Economies.Goods.Presets;
using BRITEVEX.GOTK.Core.Utilities.Intervals;
using System;
using System.Collections.Generic;

namespace BRITEVEX.GOTK.Core.Economies.Commodities.Presets
{
    internal static class CommodityQuantitiesPresets
    {
        /// <summary>
        /// Each read constructs a new CommodityQuantity with new interval objects, so no two reads
        /// return the same instance.
        /// </summary>
        private static ICommodityQuantity GEMSTONES
        {
            get
            {
                // GEMSTONES, OPIUM and MANUSCRIPTS share the price range 0 to 3; every other
                // preset's price range starts above 0.
                var priceRange = new BoundaryInclusiveInterval(0, 3);
                var amountRange = new BoundaryInclusiveInterval(5, 8);
                var trendRange = new BoundaryInclusiveInterval(5, 7);
                // A SingleValueInterval always returns its stored value, so every draw of this
                // fluctuation gives 1; GEMSTONES and MANUSCRIPTS are the only presets built this
                // way, and the rest use two-bound intervals for all four ranges.
                var fluctuationRange = new SingleValueInterval(1);

                return new CommodityQuantity(priceRange, amountRange, trendRange, fluctuationRange);
            }
        }

        private static ICommodityQuantity OPIUM
        {
            get
            {
                var priceRange = new BoundaryInclusiveInterval(0, 3);
                var amountRange = new BoundaryInclusiveInterval(3, 5);
                var trendRange = new BoundaryInclusiveInterval(6, 8);
                var fluctuationRange = new BoundaryInclusiveInterval(1, 2);

                return new CommodityQuantity(priceRange, amountRange, trendRange, fluctuationRange);
            }
        }

        private static ICommodityQuantity WINE
        {
            get
            {
                var priceRange = new BoundaryInclusiveInterval(5, 15);
                var amountRange = new BoundaryInclusiveInterval(1, 2);
                var trendRange = new BoundaryInclusiveInterval(15, 20);
                var fluctuationRange = new BoundaryInclusiveInterval(2, 5);

                return new CommodityQuantity(priceRange, amountRange, trendRange, fluctuationRange);
            }
        }

        private static ICommodityQuantity FISH
        {
            get
            {
                var priceRange = new BoundaryInclusiveInterval(25, 50);
                var amountRange = new BoundaryInclusiveInterval(1, 3);
                // FISH has the highest upper bounds of all presets for both trend, 120 against the
                // next highest 50 for WHEAT, and price, 50 against 25 for WHEAT.
                var trendRange = new BoundaryInclusiveInterval(60, 120);
                var fluctuationRange = new BoundaryInclusiveInterval(3, 6);

                return new CommodityQuantity(priceRange, amountRange, trendRange, fluctuationRange);
            }
        }

        private static ICommodityQuantity WEAPONS
        {
            get
            {
                var priceRange = new BoundaryInclusiveInterval(2, 9);
                var amountRange = new BoundaryInclusiveInterval(2, 4);
                var trendRange = new BoundaryInclusiveInterval(13, 20);
                var fluctuationRange = new BoundaryInclusiveInterval(2, 3);

                return new CommodityQuantity(priceRange, amountRange, trendRange, fluctuationRange);
            }
        }

        private static ICommodityQuantity CLOTH
        {
            get
            {
                var priceRange = new BoundaryInclusiveInterval(5, 20);
                var amountRange = new BoundaryInclusiveInterval(1, 3);
                var trendRange = new BoundaryInclusiveInterval(25, 30);
                var fluctuationRange = new BoundaryInclusiveInterval(2, 3);
    
                return new CommodityQuantity(priceRange, amountRange, trendRange, fluctuationRange);
            }
        }

        private static ICommodityQuantity SPICES
        {
            get
            {
                var priceRange = new BoundaryInclusiveInterval(2, 12);
                var amountRange = new BoundaryInclusiveInterval(2, 4);
                var trendRange = new BoundaryInclusiveInterval(12, 15);
                var fluctuationRange = new BoundaryInclusiveInterval(1, 2);

                return new CommodityQuantity(priceRange, amountRange, trendRange, fluctuationRange);
            }
        }

        private static ICommodityQuantity MANUSCRIPTS
        {
            get
            {
                var priceRange = new BoundaryInclusiveInterval(0, 3);
                var amountRange = new BoundaryInclusiveInterval(4, 7);
                var trendRange = new BoundaryInclusiveInterval(3, 7);
                var fluctuationRange = new SingleValueInterval(1);

                return new CommodityQuantity(priceRange, amountRange, trendRange, fluctuationRange);
            }
        }

        private static ICommodityQuantity LEATHER
        {
            get
            {
                var priceRange = new BoundaryInclusiveInterval(3, 20);
                var amountRange = new BoundaryInclusiveInterval(1, 3);
                var trendRange = new BoundaryInclusiveInterval(20, 30);
                var fluctuationRange = new BoundaryInclusiveInterval(1, 3);

                return new CommodityQuantity(priceRange, amountRange, trendRange, fluctuationRange);
            }
        }

        private static ICommodityQuantity WHEAT
        {
            get
            {
                var priceRange = new BoundaryInclusiveInterval(10, 25);
                var amountRange = new BoundaryInclusiveInterval(2, 3);
                var trendRange = new BoundaryInclusiveInterval(30, 50);
                var fluctuationRange = new BoundaryInclusiveInterval(5, 8);

                return new CommodityQuantity(priceRange, amountRange, trendRange, fluctuationRange);
            }
        }

        /// <summary>
        /// Values are delegates rather than built objects, so a preset is only constructed when its
        /// delegate is invoked, and each invocation yields a new CommodityQuantity. The ten keys
        /// are the same ten goods listed in GoodsPresets.ALL_GOODS; looking up any other good with
        /// the indexer throws KeyNotFoundException.
        /// </summary>
        internal static Dictionary<IGood, Func<ICommodityQuantity>> Generators =
            new Dictionary<IGood, Func<ICommodityQuantity>>(new GoodEqualityComparer())
            {
                { GoodsPresets.GEMSTONES, () => GEMSTONES },
                { GoodsPresets.OPIUM, () => OPIUM },
                { GoodsPresets.WINE, () => WINE },
                { GoodsPresets.FISH, () => FISH },
                { GoodsPresets.WEAPONS, () => WEAPONS },
                { GoodsPresets.CLOTH, () => CLOTH },
                { GoodsPresets.SPICES, () => SPICES },
                { GoodsPresets.MANUSCRIPTS, () => MANUSCRIPTS },
                { GoodsPresets.LEATHER, () => LEATHER },
                { GoodsPresets.WHEAT, () => WHEAT }
            };
    }
}
