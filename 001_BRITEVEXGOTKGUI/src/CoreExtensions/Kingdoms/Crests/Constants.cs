/*
 * Holds the shared values for crest generation: a generation limit, a symbol count, and the colour
 * palettes for a crest's background and symbol.
 */
using Microsoft.Xna.Framework;

namespace BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms.Crests
{
    internal static class Constants
    {
        internal static int CREST_GENERATION_AMOUNT_LIMIT = 200;

        internal static int NUM_SYMBOLS = 47;

        /// <summary>
        /// Ten background colours, so valid indexes run from 0 to 9.
        /// </summary>
        internal static Color[] BackgroundColours = new Color[]
        {
            Color.Blue,
            Color.DarkGreen,
            Color.DarkRed,
            Color.DarkOrange,
            Color.Red,
            Color.DarkOliveGreen,
            Color.DarkSlateBlue,
            Color.DarkViolet,
            Color.DarkGoldenrod,
            Color.SaddleBrown
        };

        /// <summary>
        /// Six symbol colours, so valid indexes run from 0 to 5.
        /// </summary>
        internal static Color[] SymbolColours = new Color[]
        {
            Color.Gold,
            Color.GreenYellow,
            Color.Yellow,
            Color.LightGreen,
            Color.LightSteelBlue,
            Color.White
        };
    }
}
