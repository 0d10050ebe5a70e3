/*
 * Holds one shared integer count, set to 8, visible across the assembly.
 */
namespace BRITEVEX.GOTK.GUI.CoreExtensions.Caravans.Travelling
{
    internal static class Constants
    {
        internal static int NUM_TEXTURES = 8;
    }
}
