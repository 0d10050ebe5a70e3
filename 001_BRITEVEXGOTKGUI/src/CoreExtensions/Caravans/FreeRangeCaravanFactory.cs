/*
 * Builds a caravan that starts in a kingdom picked by the given selector, then pairs it with an
 * action that moves the given economy on. The caravan and that action share the same economy
 * object, so each call of the action changes the prices and quantities the caravan trades at.
 */
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Caravans.FoodGoldStore;
using BRITEVEX.GOTK.Core.Economies;
using BRITEVEX.GOTK.GUI.CoreExtensions.Caravans.Initialization;
using BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms;
using System;
using System.Collections.Generic;

namespace BRITEVEX.GOTK.GUI.CoreExtensions.Caravans
{
    internal static class FreeRangeCaravanFactory
    {
        internal static IFreeRangeCaravan Create(IFoodGoldStore foodGoldStore, IEnumerable<IVisibleKingdom> kingdoms, IEconomy economy, IInitialKingdomSelector initialKingdomSelector)
        {
            var initialKingdom = initialKingdomSelector.Choose(kingdoms);
            var caravan = CaravanFactory.Create(foodGoldStore, initialKingdom, kingdoms, economy);

            // On each call, prices fluctuate first and quantities are replenished afterwards.
            Action economyFluctuator = () =>
            {
                economy.FluctuatePrices();
                economy.ReplenishQuantities();
            };

            return new FreeRangeCaravan(caravan, economyFluctuator);
        }
    }
}
