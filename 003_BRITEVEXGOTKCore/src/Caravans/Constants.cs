/*
 * Caravan rates: food spent per unit of distance, and gold per food unit.
 */
namespace BRITEVEX.GOTK.Core.Caravans
{
    public static class Constants
    {
        public static readonly double CARAVAN_FOOD_COST_PER_UNIT_OF_DISTANCE = 0.1;
        public static readonly double CARAVAN_GOLD_PER_FOOD_UNIT = 0.75;
    }
}
