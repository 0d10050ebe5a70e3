/*
 * An event that rewards the caravan with 5 to 10 units of its gemstone good and 2000 to 3000 gold.
 * The rewards are built in a Lazy, so they are applied once, on the first GetOutcome call, and the
 * same outcome is returned after that.
 */
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
using BRITEVEX.GOTK.Core.Economies.Goods;
using BRITEVEX.GOTK.Core.Events.Outcomes;
using BRITEVEX.GOTK.Core.Utilities.Intervals;
using System;
using System.Linq;

namespace BRITEVEX.GOTK.Core.Events.Implementations.Unicorn
{
    internal sealed class Unicorn : IEvent
    {
        private const string DESCRIPTION = @"In a sun-lit clearing, you are awed at the sight of a magnificent unicorn. The unicorn gestures for you to follow him, leading you to a cache of treasures.";

        private readonly Lazy<IOutcome> m_outcome;

        internal Unicorn(ICaravan caravan) 
        {
            m_outcome = new Lazy<IOutcome>(() => MakeOutcome(caravan));
        }

        EventType IEvent.Type
        {
            get
            {
                return EventType.Unicorn;
            }
        }

        IOutcome IEvent.GetOutcome()
        {
            return m_outcome.Value;
        }

        private static IOutcome MakeOutcome(ICaravan caravan)
        {
            // First() needs the inventory to hold a gemstone item, and only the first such item
            // receives the gems.
            IInventoryItem gem = caravan.Trading.Inventory.Where(x => x.Good.Material.Type == MaterialType.Gemstones).First();
            IInterval interval = new BoundaryInclusiveInterval(5, 10);
            int quantity = interval.GetRandomWithin();
            gem.Quantity.Add(quantity);
            IInventoryOutcome inventoryOutcome = new InventoryOutcome(gem, quantity);

            IInterval coinInterval = new BoundaryInclusiveInterval(2000, 3000);
            int coinQuantity = coinInterval.GetRandomWithin();
            // The coins go straight into the store, independent of the gem reward.
            caravan.FoodGoldStore.Deposit(coinQuantity);

            // The outcome records the gem gain and the coin amount deposited, with an empty list
            // of upgrade changes.
            return new Outcome(new IInventoryOutcome[] { inventoryOutcome }, new IUpgradeOutcome[] { }, new FoodGoldOutcome(0, coinQuantity), DESCRIPTION, Perception.Favourable);
        }
    }
}
