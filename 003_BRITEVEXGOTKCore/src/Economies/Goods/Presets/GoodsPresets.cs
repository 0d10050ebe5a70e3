/*
 * Defines the ten preset goods, each pairing the material preset and the price-boundaries preset
 * of the same name. Every getter constructs a new Good on each read, so two reads of one preset
 * give distinct objects, and comparing them needs an equality comparer rather than identity.
 */
using BRITEVEX.GOTK.Core.Economies.Prices.Presets;
using System.Collections.Generic;

namespace BRITEVEX.GOTK.Core.Economies.Goods.Presets
{
    internal static class GoodsPresets
    {
        internal static IGood GEMSTONES
        {
            get { return new Good(MaterialsPresets.GEMSTONES, PriceBoundariesPresets.GEMSTONES); }
        }

        internal static IGood OPIUM
        {
            get { return new Good(MaterialsPresets.OPIUM, PriceBoundariesPresets.OPIUM); }
        }

        internal static IGood WINE
        {
            get { return new Good(MaterialsPresets.WINE, PriceBoundariesPresets.WINE); }
        }

        internal static IGood FISH
        {
            get { return new Good(MaterialsPresets.FISH, PriceBoundariesPresets.FISH); }
        }

        internal static IGood WEAPONS
        {
            get { return new Good(MaterialsPresets.WEAPONS, PriceBoundariesPresets.WEAPONS); }
        }

        internal static IGood CLOTH
        {
            get { return new Good(MaterialsPresets.CLOTH, PriceBoundariesPresets.CLOTH); }
        }

        internal static IGood SPICES
        {
            get { return new Good(MaterialsPresets.SPICES, PriceBoundariesPresets.SPICES); }
        }

        internal static IGood MANUSCRIPTS
        {
            get { return new Good(MaterialsPresets.MANUSCRIPTS, PriceBoundariesPresets.MANUSCRIPTS); }
        }

        internal static IGood LEATHER
        {
            get { return new Good(MaterialsPresets.LEATHER, PriceBoundariesPresets.LEATHER); }
        }

        internal static IGood WHEAT
        {
            get { return new Good(MaterialsPresets.WHEAT, PriceBoundariesPresets.WHEAT); }
        }

        /// <summary>
        /// Builds a new list of all ten presets in a fixed order on every read, so a caller can
        /// change the returned list without affecting later reads.
        /// </summary>
        internal static List<IGood> ALL_GOODS
        {
            get { return new List<IGood>{ GEMSTONES, OPIUM, WINE, FISH, WEAPONS, CLOTH, SPICES, MANUSCRIPTS, LEATHER, WHEAT }; }
        }
    }
}
