/*
 * Builds a food-and-gold store priced at the caravan gold-per-food-unit rate from Constants.
 */
namespace BRITEVEX.GOTK.Core.Caravans.FoodGoldStore
{
    public static class FoodGoldStoreFactory
    {
        public static IFoodGoldStore Create(int food, int gold)
        {
            return new FoodGoldStore(food, gold, Constants.CARAVAN_GOLD_PER_FOOD_UNIT);
        }
    }
}
