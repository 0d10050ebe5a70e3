/*
 * Supplies the starting price boundaries for each good as an integer and a decimal passed to
 * ModifiablePriceBoundaries. Each getter builds a new object on every access, so a Price that
 * subscribes to one returned object is not tied to any other read of the same preset. The values
 * differ per good and are not derived from one another.
 */
namespace BRITEVEX.GOTK.Core.Economies.Prices.Presets
{
    internal static class PriceBoundariesPresets
    {
        internal static IModifiablePriceBoundaries GEMSTONES
        {
            // GEMSTONES has the largest integer (191) and FISH the smallest (5).
            get { return new ModifiablePriceBoundaries(191, 0.35M); }
        }

        internal static IModifiablePriceBoundaries OPIUM
        {
            get { return new ModifiablePriceBoundaries(102, 0.55M); }
        }

        internal static IModifiablePriceBoundaries WINE
        {
            get { return new ModifiablePriceBoundaries(19, 0.35M); }
        }

        internal static IModifiablePriceBoundaries FISH
        {
            // FISH and MANUSCRIPTS share the largest decimal (0.6); CLOTH has the smallest (0.25).
            get { return new ModifiablePriceBoundaries(5, 0.6M); }
        }

        internal static IModifiablePriceBoundaries WEAPONS
        {
            get { return new ModifiablePriceBoundaries(41, 0.31M); }
        }

        internal static IModifiablePriceBoundaries CLOTH
        {
            get { return new ModifiablePriceBoundaries(25, 0.25M); }
        }

        internal static IModifiablePriceBoundaries SPICES
        {
            get { return new ModifiablePriceBoundaries(42, 0.4M); }
        }

        internal static IModifiablePriceBoundaries MANUSCRIPTS
        {
            get { return new ModifiablePriceBoundaries(81, 0.6M); }
        }

        internal static IModifiablePriceBoundaries LEATHER
        {
            get { return new ModifiablePriceBoundaries(10, 0.4M); }
        }

        internal static IModifiablePriceBoundaries WHEAT
        {
            get { return new ModifiablePriceBoundaries(9, 0.35M); }
        }
    }
}
