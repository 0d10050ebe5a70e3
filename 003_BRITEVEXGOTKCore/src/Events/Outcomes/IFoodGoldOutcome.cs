/*
 * Integer food and gold differences carried by an event outcome.
 */
namespace BRITEVEX.GOTK.Core.Events.Outcomes
{
    public interface IFoodGoldOutcome
    {
        int FoodDifference { get; }
        int GoldDifference { get; }
    }
}
