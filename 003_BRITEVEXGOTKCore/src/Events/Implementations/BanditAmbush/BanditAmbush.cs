/*
 * Builds the outcome of a bandit attack that takes part of the most valuable stocked item in the
 * caravan's inventory. The outcome is computed once, on the first GetOutcome call, and that same
 * call removes the stolen units from the item. Later calls return the cached result without
 * stealing again. The share taken is scaled by the remaining proportion of the SteelLocks upgrade
 * when the caravan has one.
 */
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
using BRITEVEX.GOTK.Core.Caravans.Upgrading;
using BRITEVEX.GOTK.Core.Caravans.Upgrading.LimitedQuantities;
using BRITEVEX.GOTK.Core.Events.Outcomes;
using System;
using System.Linq;

namespace BRITEVEX.GOTK.Core.Events.Implementations.BanditAmbush
{
    internal sealed class BanditAmbush : IEvent
    {
        private const string DESCRIPTION =
            "Concealed by the veil of night, a group of bandits ambush your caravan.";
        private const string DESCRIPTION_NOTHING_STOLEN =
            "Concealed by the veil of night, a group of bandits ambush your caravan, but scatter before they can steal anything.";

        private readonly Lazy<IOutcome> m_outcome;

        internal BanditAmbush(ICaravan caravan)
        {
            // The caravan is captured here but read only when the outcome is first requested, so
            // the inventory at that moment decides what is taken.
            m_outcome = new Lazy<IOutcome>(() => MakeOutcome(caravan));
        }

        EventType IEvent.Type
        {
            get { return EventType.BanditAmbush; }
        }

        IOutcome IEvent.GetOutcome()
        {
            return m_outcome.Value;
        }

        private static IOutcome MakeOutcome(ICaravan caravan)
        {
            // Items with a zero quantity are excluded. This is a deferred query, so First and the
            // loop each evaluate it again.
            var inStock = caravan.Trading.Inventory.Where(x => x.Quantity.CurrentValue > 0);
            var preciousIfAny = inStock.First();

            foreach (var item in inStock)
            {
                // The strict comparison keeps the earliest item when several items tie on minimum
                // total value.
                if (item.GetMinimumTotalValue() > preciousIfAny.GetMinimumTotalValue())
                {
                    preciousIfAny = item;
                }
            }

            var proportionStolen = CalculateProportionToSteal(caravan);
            // The cast truncates toward zero: with a proportion of 0.25 and 7 units, 1.75 becomes
            // 1; with 3 units, 0.75 becomes 0, which leads to the nothing-stolen outcome.
            var amountStolen = (int)(proportionStolen*preciousIfAny.Quantity.CurrentValue);

            if (amountStolen == 0)
            {
                return new Outcome(DESCRIPTION_NOTHING_STOLEN, Perception.Neutral);
            }

            // The inventory is changed here, before the outcome is built, and the outcome then
            // records the loss as a negative amount.
            preciousIfAny.Quantity.Remove(amountStolen);

            var stolenInStock = new InventoryOutcome(preciousIfAny, -1*amountStolen);

            var outcome = new Outcome(new[] { stolenInStock }, new IUpgradeOutcome[]{}, new FoodGoldOutcome(), DESCRIPTION, Perception.Adverse);
            return outcome;
        }

        private static double CalculateProportionToSteal(ICaravan caravan)
        {
            const double maxProportionStealable = 0.25;

            var steelLocks = caravan.Upgrading.Upgrades.Where(x => x.Type == UpgradeType.SteelLocks).FirstOrDefault();
            if (steelLocks == null)
                return maxProportionStealable;

            // The stealable share scales linearly with the upgrade's remaining proportion: 0.5
            // gives 0.25 × 0.5 = 0.125, and 0 gives 0, so nothing is taken.
            var remaining = steelLocks.Quantity.GetRemainingProportion();
            var stealable = maxProportionStealable*remaining;
            return stealable;
        }
    }
}
