/*
 * Syllable tables for building kingdom names from a prefix, a middle and a suffix. There are 16
 * prefixes, 12 middles and 25 suffixes, which gives 4800 combinations when one of each is used.
 */
namespace BRITEVEX.GOTK.Core.Kingdoms.Names
{
    internal static class Segments
    {
        internal static readonly string[] Prefix = new string[]
            {
                "Ate", "Fla", "Ply", "Lo", "Me",
                "Ere", "So", "Pi", "Va", "Hi",
                "Tre", "Po", "Cha", "Ble", "Wi",
                "Edi"
            };

        internal static readonly string[] Middle = new string[]
            {
                "do", "ne", "ko", "ke", "ba",
                "tha", "be", "thy", "sy", "que",
                "pe", "go"
            };

        internal static readonly string[] Suffix = new string[]
            {
                "stead", "dale", "field", "ford", "glen",
                "kilde", "haven", "holm", "rod", "nia",
                "burg", "ton", "wich", "more", "pass",
                "bona", "port", "thram", "rnon", "dden",
                "hurst", "well", "gden", "cross", "bury"
            };
    }
}
