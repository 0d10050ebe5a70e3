/*
 * Builds the outcome of a wolf attack that removes part of the caravan's food. The result is
 * computed once, on the first GetOutcome call, and that call consumes the food; later calls return
 * the cached outcome. The TrappedChests upgrade, when present, scales the share taken.
 */
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Caravans.Upgrading;
using BRITEVEX.GOTK.Core.Caravans.Upgrading.LimitedQuantities;
using BRITEVEX.GOTK.Core.Events.Outcomes;
using System;
using System.Linq;

namespace BRITEVEX.GOTK.Core.Events.Implementations.WolfAttack
{
    internal sealed class WolfAttack : IEvent
    {
        private const string DESCRIPTION =
            "A rustle from nearby bushes is followed by an attack by a pack of hungry wolves.";
        private const string DESCRIPTION_NOTHING_STOLEN =
            "A rustle from nearby bushes is followed by an attack by a pack of hungry wolves, who are easily scared away before they can do any damage";

        private readonly Lazy<IOutcome> m_outcome;

        internal WolfAttack(ICaravan caravan)
        {
            // The caravan's food is read only when the outcome is first requested, not when the
            // event is created.
            m_outcome = new Lazy<IOutcome>(() => MakeOutcome(caravan));
        }

        EventType IEvent.Type
        {
            get { return EventType.WolfAttack; }
        }

        IOutcome IEvent.GetOutcome()
        {
            return m_outcome.Value;
        }

        private static IOutcome MakeOutcome(ICaravan caravan)
        {
            var proportionStolen = CalculateProportionToSteal(caravan);
            // The cast truncates toward zero: 0.25 of 10 food is 2.5, giving 2; 0.25 of 3 food is
            // 0.75, giving 0 and the nothing-stolen outcome.
            var amountStolen = (int)(proportionStolen * caravan.FoodGoldStore.Food);

            if (amountStolen == 0)
            {
                return new Outcome(DESCRIPTION_NOTHING_STOLEN, Perception.Neutral);
            }

            // At this point food must be >1 
            // so we're guaranteed to have stolen food
            caravan.FoodGoldStore.ConsumeFood(amountStolen);

            // The food loss is recorded as a negative amount, with 0 as the second value, and the
            // outcome carries no inventory or upgrade entries.
            var outcome = new FoodGoldOutcome(-1*amountStolen, 0);

            return new Outcome(new IInventoryOutcome[]{}, new IUpgradeOutcome[]{}, outcome, DESCRIPTION, Perception.Adverse);
        }

        private static double CalculateProportionToSteal(ICaravan caravan)
        {
            const double maxProportionStealable = 0.25;

            var trappedChests = caravan.Upgrading.Upgrades.Where(x => x.Type == UpgradeType.TrappedChests).FirstOrDefault();
            if (trappedChests == null)
                return maxProportionStealable;

            var remaining = trappedChests.Quantity.GetRemainingProportion();
            // The scaling matches the bandit event: the remaining proportion multiplies the 0.25
            // maximum, so a proportion of 0 means nothing is taken.
            var stealable = maxProportionStealable*remaining;
            return stealable;
        }
    }
}
