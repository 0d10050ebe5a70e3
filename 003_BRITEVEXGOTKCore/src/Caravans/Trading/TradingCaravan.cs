/*
 * Carries out buying and selling between a caravan and a market commodity, moving gold through the
 * food-gold store and units through the matching inventory item. Both trades first find the single
 * inventory item whose good equals the commodity's good, then price the amount through the
 * commodity before changing anything. Buying spends before adding stock, so if Spend throws, the
 * inventory and the market stay unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BRITEVEX.GOTK.Core.Caravans.FoodGoldStore;
using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
using BRITEVEX.GOTK.Core.Economies.Commodities;
using BRITEVEX.GOTK.Core.Utilities.Miscellaneous;

namespace BRITEVEX.GOTK.Core.Caravans.Trading
{
    internal sealed class TradingCaravan : ITradingCaravan
    {
        private readonly IFoodGoldStore m_foodGoldStore;

        /// <summary>
        /// Stored as given, not copied; the same sequence is exposed as Inventory and searched
        /// again on every trade.
        /// </summary>
        private readonly IEnumerable<IInventoryItem> m_inventory;

        internal TradingCaravan(IFoodGoldStore foodGoldStore, IEnumerable<IInventoryItem> inventory)
        {
            m_foodGoldStore = foodGoldStore;

            m_inventory = inventory;
        }

        IEnumerable<IInventoryItem> ITradingCaravan.Inventory { get { return m_inventory; } }

        void ITradingCaravan.Buy(ICommodity commodity, int amount)
        {
            Assertions.AssertPositive(amount, "amount");

            var matchingInventoryItem = MatchInventoryItemForTrade(commodity);

            var price = commodity.CalculatePriceForQuantity(amount);

            m_foodGoldStore.Spend(price);

            matchingInventoryItem.Quantity.Add(amount);

            // The market's stock is reduced last, after the caravan has paid and received the
            // goods.
            commodity.Quantity.Sell(amount);
        }

        /// <summary>
        /// Selling removes the goods first and then pays, so selling more than is held changes
        /// nothing; the commodity's stock is not increased.
        /// </summary>
        void ITradingCaravan.Sell(ICommodity commodity, int amount)
        {
            Assertions.AssertPositive(amount, "amount");

            var matchingInventoryItem = MatchInventoryItemForTrade(commodity);

            var price = commodity.CalculatePriceForQuantity(amount);

            matchingInventoryItem.Quantity.Remove(amount);

            m_foodGoldStore.Deposit(price);
        }

        /// <summary>
        /// Throws before any state changes if the price is not positive, or if no inventory item or
        /// more than one holds the commodity's good, so each trade touches exactly one item.
        /// </summary>
        private IInventoryItem MatchInventoryItemForTrade(ICommodity commodity)
        {
            Assertions.AssertPositive(commodity.Price.CurrentValue, "Cannot trade this commodity because its price is not positive");

            var goodForSale = commodity.Good;

            var withMatchingGood =
                m_inventory
                    .Where(x => x.Good.Equals(goodForSale));

            if (withMatchingGood.Count() == 0)
            {
                throw new ArgumentException("No inventory matches");
            }
            
            if (withMatchingGood.Count() > 1)
            {
                throw new ArgumentException("Too many inventory matches");
            }

            var theInventory = withMatchingGood.First();

            return theInventory;
        }
    }
}
