/*
 * Measures the distance between kingdoms as the straight-line distance between their locations.
 */
namespace BRITEVEX.GOTK.Core.Kingdoms
{
    internal static class IKingdomExtensions
    {
        internal static double DistanceTo(this IKingdom sourceKingdom, IKingdom destinationKingdom)
        {
            return sourceKingdom.Location.DistanceTo(destinationKingdom.Location);
        }
    }
}
