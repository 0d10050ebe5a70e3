/*
 * Event that kills some of the caravan's swordsmen. The outcome is built lazily on the first
 * GetOutcome call, so the quantity drops then rather than at construction, and every later call
 * returns the same outcome without removing more. The loss is reported as a negative upgrade
 * difference with an adverse perception and no inventory or food-gold change.
 */
using System;
using System.Linq;
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Caravans.Upgrading;
using BRITEVEX.GOTK.Core.Caravans.Upgrading.LimitedQuantities;
using BRITEVEX.GOTK.Core.Economies.Goods;
using BRITEVEX.GOTK.Core.Events.Outcomes;
using BRITEVEX.GOTK.Core.Utilities.Intervals;
using BRITEVEX.GOTK.Core.Utilities.Miscellaneous;

namespace BRITEVEX.GOTK.Core.Events.Implementations.AssassinsMurder
{
    internal sealed class AssassinsMurder
        :
            IEvent
    {
        private const int MINIMUM_AMOUNT_TO_KILL = 3;
        private const string DESCRIPTION = "After hearing a muffled sound and deciding to ignore it, you finally look back at the accompanying swordsmen to discover several are missing. Silent assassins sent to collect on past debts did not miss their opportunity.";

        private readonly Lazy<IOutcome> m_outcome;

        internal AssassinsMurder(ICaravan caravan)
        {
            m_outcome = new Lazy<IOutcome>(() => MakeOutcome(caravan));
        }

        EventType IEvent.Type
        {
            get { return EventType.AssassinsMurder; }
        }

        IOutcome IEvent.GetOutcome()
        {
            return m_outcome.Value;
        }

        private static IOutcome MakeOutcome(ICaravan caravan)
        {
            // First throws InvalidOperationException if the caravan has no swordsmen upgrade.
            IUpgrade swordsmen = caravan.Upgrading.Upgrades
                .Where(x => x.Type == UpgradeType.Swordsmen)
                .First();

            
            int numberKilled = CalculateNumberKilled(swordsmen);
            swordsmen.Quantity.Remove(numberKilled);

            // The difference is negative because swordsmen were removed; 5 killed is recorded as
            // -5.
            IUpgradeOutcome outcome = new UpgradeOutcome(swordsmen, -1 * numberKilled);
            
            return new Outcome(
                new IInventoryOutcome[0],
                new IUpgradeOutcome[] { outcome }, 
                new FoodGoldOutcome(),
                DESCRIPTION,
                Perception.Adverse);
        }

        /// <summary>
        /// With 3 or fewer swordsmen, all of them die. Otherwise the count is drawn from an
        /// interval between 3 and three quarters of the current number, truncated. For example, 10
        /// swordsmen gives 7.5, truncated to 7, so 3 to 7 die; 4 swordsmen gives 3, so exactly 3
        /// die.
        /// </summary>
        private static int CalculateNumberKilled(IUpgrade swordsmen)
        {
            int amountToTestIfCanBeKilled = swordsmen.Quantity.CurrentValue;
            if(amountToTestIfCanBeKilled <= MINIMUM_AMOUNT_TO_KILL)
            {
                return amountToTestIfCanBeKilled;
            }

            double percentageMayBeKilled = 0.75 * amountToTestIfCanBeKilled;
            int truncated = (int) percentageMayBeKilled;
            int maxAmount = Math.Max(MINIMUM_AMOUNT_TO_KILL, truncated);

            IInterval interval = new BoundaryInclusiveInterval(MINIMUM_AMOUNT_TO_KILL, maxAmount);
            return interval.GetRandomWithin();
        }
    }
}
