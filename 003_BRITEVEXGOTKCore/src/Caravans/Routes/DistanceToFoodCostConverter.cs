/*
 * Turns a distance into a whole food cost: distance times rate, truncated toward zero, so 12.5 ×
 * 0.3 = 3.75 gives 3.
 */
namespace BRITEVEX.GOTK.Core.Caravans.Routes
{
    internal static class DistanceToFoodCostConverter
    {
        internal static int Convert(double distance, double foodCostPerDistance)
        {
            int result = (int) (distance * foodCostPerDistance);
            return result;
        }
    }
}
