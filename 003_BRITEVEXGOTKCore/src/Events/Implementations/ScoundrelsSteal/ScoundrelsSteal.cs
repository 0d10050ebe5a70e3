/*
 * Models scoundrels bringing back loot: it picks a random inventory item and adds a random amount
 * to it, drawn from an interval scaled by the scoundrel count. Lazy evaluation applies the gain
 * once and returns the same favourable outcome afterwards.
 */
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
using BRITEVEX.GOTK.Core.Caravans.Upgrading;
using BRITEVEX.GOTK.Core.Events.Outcomes;
using BRITEVEX.GOTK.Core.Utilities.DataStructures;
using BRITEVEX.GOTK.Core.Utilities.GOTKRandom;
using BRITEVEX.GOTK.Core.Utilities.Intervals;
using System;
using System.Linq;

namespace BRITEVEX.GOTK.Core.Events.Implementations.ScoundrelsSteal
{
    internal sealed class ScoundrelsSteal : IEvent
    {
        private const string DESCRIPTION = "As the dusk thickens, your scoundrels quietly disappear into the night. A few hours later, they return with masterfully concealed loot.";

        private readonly Lazy<IOutcome> m_outcome;

        internal ScoundrelsSteal(ICaravan caravan)
        {
            m_outcome = new Lazy<IOutcome>(() => MakeOutcome(caravan));
        }

        EventType IEvent.Type
        {
            get { return EventType.ScoundrelsSteal; }
        }

        IOutcome IEvent.GetOutcome()
        {
            return m_outcome.Value;
        }

        private static IOutcome MakeOutcome(ICaravan caravan)
        {
            // First throws if there is no scoundrels upgrade, so this event needs one to be
            // present.
            var scoundrels = caravan.Upgrading.Upgrades.Where(x => x.Type == UpgradeType.Scoundrels).First().Quantity.CurrentValue;
            // ToArray makes a new array, so the shuffle leaves the inventory's own order alone.
            // Index 0 then gives a random item, which requires a non-empty inventory.
            var whatScoundrelsStole = caravan.Trading.Inventory.ToArray();
            ArrayShuffler.ShuffleInPlace(whatScoundrelsStole);

            var firstInterestingItemThieved = whatScoundrelsStole[0];
            IInterval intervalForQuantityOfGoodsScoundrelsStole = new MinAverageInterval(scoundrels, 2 * scoundrels);

            var quantity = intervalForQuantityOfGoodsScoundrelsStole.GetRandomWithin();
            var inventoryOutcome = new InventoryOutcome(firstInterestingItemThieved, quantity);

            firstInterestingItemThieved.Quantity.Add(quantity);

            // No upgrade change or food-gold change is reported.
            return new Outcome(new[] { inventoryOutcome }, new IUpgradeOutcome[] { }, new FoodGoldOutcome(), DESCRIPTION, Perception.Favourable);
        }
    }
}
