/*
 * Keeps a caravan's food and gold counts and changes them only through the explicit IFoodGoldStore
 * members, so callers must go through the interface. Food is priced with a gold-per-unit rate
 * fixed at construction. Each mutating call passes its amount to Assertions before either counter
 * is touched.
 */
using BRITEVEX.GOTK.Core.Caravans.Upgrading;
using BRITEVEX.GOTK.Core.Utilities.Miscellaneous;

namespace BRITEVEX.GOTK.Core.Caravans.FoodGoldStore
{
	internal sealed class FoodGoldStore : IFoodGoldStore
	{
        private readonly double m_goldPerFoodUnit;

		private int m_food;
		private int m_gold;

		internal FoodGoldStore(int food, int gold, double goldPerFoodUnit)
		{
			m_food = food;
			m_gold = gold;
            m_goldPerFoodUnit = goldPerFoodUnit;
		}

		int IFoodGoldStore.Food
		{
			get 
			{
				return m_food;
			}
		}

		int IFoodGoldStore.Gold
		{
			get 
			{
				return m_gold;
			}
		}

		void IFoodGoldStore.PurchaseFood(int amount)
		{
            IFoodGoldStore @this = this;
			Assertions.AssertPositive(amount, "amount");

            // The cost is worked out and checked against the gold held before either counter
            // changes.
            int cost = @this.CalculateGoldCostForFood(amount);
			Assertions.AssertNonNegative(m_gold - cost, "amount");
			
			m_food += amount;
			m_gold -= cost;
		}

		void IFoodGoldStore.ConsumeFood(int amount)
		{
			Assertions.AssertPositive(amount, "amount");
			Assertions.AssertNonNegative(m_food - amount, "amount");
			m_food -= amount;
		}

        int IFoodGoldStore.CalculateGoldCostForFood(int amount)
        {
            // The cast truncates toward zero: at a rate of 0.75, 3 food costs (int)2.25 = 2 gold,
            // and 1 food costs 0.
            return (int)((amount) * m_goldPerFoodUnit);
        }

        void IFoodGoldStore.Spend(int amount)
        {
            Assertions.AssertPositive(amount, "amount");
            Assertions.AssertNonNegative(m_gold - amount, "amount");
            m_gold -= amount;
        }

        void IFoodGoldStore.Deposit(int amount)
        {
            Assertions.AssertPositive(amount, "amount");
            m_gold += amount;
        }
	}
}
