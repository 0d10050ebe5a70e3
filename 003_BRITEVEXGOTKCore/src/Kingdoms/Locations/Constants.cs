/*
 * Holds a shared, publicly assignable kingdom radius with an initial value of 200.
 */
namespace BRITEVEX.GOTK.Core.Kingdoms.Locations
{
    public static class Constants
    {
        public static double KINGDOM_RADIUS = 200;
    }
}
