/*
 * Contract for a caravan's food and gold balances: reading, pricing food, buying, consuming,
 * spending and depositing.
 */
namespace BRITEVEX.GOTK.Core.Caravans.FoodGoldStore
{
	public interface IFoodGoldStore
	{
		int Food { get; }

		int Gold { get; }

        int CalculateGoldCostForFood(int amount);

		void PurchaseFood(int amount);
		
		void ConsumeFood(int amount);

        void Spend(int amount);

        void Deposit(int amount);
	}
}
