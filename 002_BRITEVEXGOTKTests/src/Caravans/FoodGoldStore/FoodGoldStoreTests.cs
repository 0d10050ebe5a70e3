/*
 * Pins down the argument checks and arithmetic of the food-and-gold store through its
 * IFoodGoldStore interface. Each test builds a fresh store from starting food, starting gold and a
 * food unit price (2.0 in most tests), calls one operation, and then checks either the resulting
 * Food or Gold or that an ArgumentException is thrown. Spending, consuming, depositing and buying
 * all reject zero and negative amounts. Spending or consuming more than is held also throws.
 */
using System;
using NUnit.Framework;
using BRITEVEX.GOTK.Core.Caravans.FoodGoldStore;

namespace BRITEVEX.GOTK.Tests.Caravans.FoodGoldStore
{
    [TestFixture]
    internal sealed class FoodGoldStoreTests
    {
        /// <summary>
        /// Asking for one more than the balance must throw, and this includes the case of an empty
        /// purse.
        /// </summary>
        [TestCase(100, 101)]
        [TestCase(0, 1)]
        public void Spend_NotEnoughGold_Failure(int gold, int amountToSpend)
        {
            IFoodGoldStore foodGoldStore = new Core.Caravans.FoodGoldStore.FoodGoldStore(0, gold, 2.0);

            Assert.Throws<ArgumentException>(
                delegate
                {
                    foodGoldStore.Spend(amountToSpend);
                }
            );
        }

        /// <summary>
        /// Zero counts as invalid alongside negatives, so amounts passed to Spend must be strictly
        /// positive.
        /// </summary>
        [TestCase(100, -1)]
        [TestCase(100, 0)]
        public void Spend_Invalid_Failure(int gold, int amountToSpend)
        {
            IFoodGoldStore foodGoldStore = new Core.Caravans.FoodGoldStore.FoodGoldStore(0, gold, 2.0);

            Assert.Throws<ArgumentException>(
                delegate
                {
                    foodGoldStore.Spend(amountToSpend);
                }
            );
        }

        /// <summary>
        /// The (100, 100) and (1, 1) cases show that spending the whole balance is allowed and
        /// leaves exactly zero gold.
        /// </summary>
        [TestCase(100, 99)]
        [TestCase(100, 1)]
        [TestCase(1, 1)]
        [TestCase(100, 100)]
        [TestCase(2, 1)]
        public void Spend_Valid_Success(int gold, int amountToSpend)
        {
            IFoodGoldStore foodGoldStore = new Core.Caravans.FoodGoldStore.FoodGoldStore(0, gold, 2.0);

            foodGoldStore.Spend(amountToSpend);
            Assert.AreEqual(gold - amountToSpend, foodGoldStore.Gold);
        }

        /// <summary>
        /// Only the first constructor argument feeds Food here, and consuming all of it, as in
        /// (100, 100), must succeed and leave 0.
        /// </summary>
        [TestCase(100, 100)]
        [TestCase(1, 1)]
        [TestCase(100, 99)]
        [TestCase(100, 1)]
        public void ConsumeFood_Success(int initialFood, int amountOfFoodToConsume)
        {
            IFoodGoldStore foodGoldStore = new Core.Caravans.FoodGoldStore.FoodGoldStore(initialFood, 100, 2.0);
            foodGoldStore.ConsumeFood(amountOfFoodToConsume);
            Assert.AreEqual(initialFood - amountOfFoodToConsume, foodGoldStore.Food);
        }

        [TestCase(-1)]
        [TestCase(0)]
        public void ConsumeFood_BadAmount(int amountOfFoodToConsume)
        {
            IFoodGoldStore foodGoldStore = new Core.Caravans.FoodGoldStore.FoodGoldStore(100, 100, 2.0);
            Assert.Throws<ArgumentException>(
                delegate
                {
                    foodGoldStore.ConsumeFood(amountOfFoodToConsume);
                }
            );
        }

        /// <summary>
        /// Slight overdraws, such as 101 against 100, and large ones against an empty store must
        /// both throw.
        /// </summary>
        [TestCase(0, 1)]
        [TestCase(100, 101)]
        [TestCase(0, 2000)]
        [TestCase(100, 10000)]
        public void ConsumeFood_NotEnoughFood(int initialFood, int amountOfFoodToConsume)
        {
            IFoodGoldStore foodGoldStore = new Core.Caravans.FoodGoldStore.FoodGoldStore(initialFood, 100, 2.0);
            Assert.Throws<ArgumentException>(
                delegate
                {
                    foodGoldStore.ConsumeFood(amountOfFoodToConsume);
                }
            );
        }

        /// <summary>
        /// Deposit shares the positive-amount rule: zero and negative deposits throw even when 1000
        /// gold is held.
        /// </summary>
        [TestCase(0)]
        [TestCase(-1)]
        public void Deposit_Invalid_Failure(int amountToSpend)
        {
            IFoodGoldStore foodGoldStore = new Core.Caravans.FoodGoldStore.FoodGoldStore(0, 1000, 2.0);

            Assert.Throws<ArgumentException>(
                delegate
                {
                    foodGoldStore.Deposit(amountToSpend);
                }
            );
        }

        [TestCase(100, 1)]
        [TestCase(0, 1)]
        [TestCase(100, 1000)]
        [TestCase(1, 1)]
        public void Deposit_Valid_Success(int gold, int amountToDeposit)
        {
            IFoodGoldStore foodGoldStore = new Core.Caravans.FoodGoldStore.FoodGoldStore(0, gold, 2.0);

            foodGoldStore.Deposit(amountToDeposit);
            Assert.AreEqual(gold + amountToDeposit, foodGoldStore.Gold);
        }

        /// <summary>
        /// With 100 gold and a unit price of 2.0, buying 51 must throw while PurchaseFood_Success
        /// lets 50 through, so together the tests put the limit where 2 per unit passes the 100
        /// gold held.
        /// </summary>
        [TestCase(10, 1000)]
        [TestCase(0, 1)]
        [TestCase(100, 51)]
        public void PurchaseFood_NotEnoughGold(int gold, int amountOfFoodToPurchase)
        {
            IFoodGoldStore foodGoldStore = new Core.Caravans.FoodGoldStore.FoodGoldStore(0, gold, 2.0);
            Assert.Throws<ArgumentException>(
                delegate
                {
                    foodGoldStore.PurchaseFood(amountOfFoodToPurchase);
                }
            );
        }

        [TestCase(-1)]
        [TestCase(0)]
        public void PurchaseFood_BadAmount(int amountOfFoodToPurchase)
        {
            IFoodGoldStore foodGoldStore = new Core.Caravans.FoodGoldStore.FoodGoldStore(0, 100, 2.0);
            Assert.Throws<ArgumentException>(
                delegate
                {
                    foodGoldStore.PurchaseFood(amountOfFoodToPurchase);
                }
            );
        }

        [TestCase(2, 1)]
        [TestCase(100, 49)]
        [TestCase(100, 50)]
        [TestCase(100, 1)]
        public void PurchaseFood_Success(int initialGold, int amountOfFoodToPurchase)
        {
            // The int price converts to the double that the other tests pass. Starting food is
            // nonzero, so the test checks that a purchase adds to existing stock rather than
            // replacing it.
            int pricePerUnitFood = 2;
            int initialFood = 15;
            IFoodGoldStore foodGoldStore = new Core.Caravans.FoodGoldStore.FoodGoldStore(initialFood, initialGold, pricePerUnitFood);
            Assert.DoesNotThrow(
                delegate
                {
                    foodGoldStore.PurchaseFood(amountOfFoodToPurchase);
                }
            );

            // The expected cost comes from the store's own CalculateGoldCostForFood, so this
            // checks that PurchaseFood deducts exactly what that method reports rather than a
            // fixed price formula.
            int expectedGoldCost = foodGoldStore.CalculateGoldCostForFood(amountOfFoodToPurchase);
            Assert.AreEqual(initialGold - expectedGoldCost, foodGoldStore.Gold);
            Assert.AreEqual(initialFood + amountOfFoodToPurchase, foodGoldStore.Food);
        }
    }
}
