/*
 * Holds a layout generation limit and the counts of buildings and markets.
 */
namespace BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms.Layouts
{
    internal static class Constants
    {
        internal static int LAYOUT_GENERATION_AMOUNT_LIMIT = 200;

        internal static int NUM_BUILDINGS = 17;
        internal static int NUM_MARKETS = 3;
    }
}
