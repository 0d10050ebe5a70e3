/*
 * Models guards seizing contraband: it strips every illegal good that has stock, removes all
 * scoundrels and fines part of the gold, recording each change as a negative outcome. The work is
 * deferred in a Lazy, so the caravan is changed once and later calls return the same outcome.
 */
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Caravans.Trading;
using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
using BRITEVEX.GOTK.Core.Caravans.Upgrading;
using BRITEVEX.GOTK.Core.Events.Outcomes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRITEVEX.GOTK.Core.Events.Implementations.ArmedGuardsStopCaravan
{
    internal sealed class ArmedGuardsStopCaravan : IEvent
    {
        private const string DESCRIPTION = "Shouting men and the sound of unsheathed swords cause you to halt the caravan. Armed guards who caught drift of your illegal activities have come to enforce the laws of the realm.";

        private readonly Lazy<IOutcome> m_outcome;

        internal ArmedGuardsStopCaravan(ICaravan caravan)
        {
            m_outcome = new Lazy<IOutcome>(() => MakeOutcome(caravan));
        }

        EventType IEvent.Type
        {
            get { return EventType.ArmedGuardsStopCaravan; }
        }

        IOutcome IEvent.GetOutcome()
        {
            return m_outcome.Value;
        }

        private static IOutcome MakeOutcome(ICaravan caravan)
        {
            var inventoryOutcomes = new List<IInventoryOutcome>();
            foreach (var inventoryItem in caravan.Trading.Inventory)
            {
                if (inventoryItem.Good.Material.IsLegal)
                {
                    continue;
                }

                // Illegal items with no stock are skipped, so the outcome lists only real losses.
                if (inventoryItem.Quantity.CurrentValue < 1)
                {
                    continue;
                }

                // The loss is recorded before Clear, because clearing would make the current value
                // zero.
                var inventoryOutcome = new InventoryOutcome(inventoryItem, -1 * inventoryItem.Quantity.CurrentValue);
                inventoryOutcomes.Add(inventoryOutcome);

                inventoryItem.Quantity.Clear();
            }

            // FirstOrDefault tolerates a caravan without a scoundrels upgrade; a null upgrade or a
            // zero count leaves the upgrades untouched.
            var scoundrels = caravan.Upgrading.Upgrades.Where(x => x.Type == UpgradeType.Scoundrels).FirstOrDefault();
            var upgradeOutcomes = new List<IUpgradeOutcome>();
            if (scoundrels != null && scoundrels.Quantity.CurrentValue > 0)
            {
                var upgradeOutcome = new UpgradeOutcome(scoundrels, -1 * scoundrels.Quantity.CurrentValue);
                upgradeOutcomes.Add(upgradeOutcome);

                scoundrels.Quantity.Clear();
            }

            int fineGold = 0;
            if (caravan.FoodGoldStore.Gold > 0)
            {
                // Integer division truncates toward zero. With 10 gold, -10 / 4 = -2, so 2 are
                // paid; with 3 gold the result is 0, which falls through to taking all 3.
                fineGold = -1 * caravan.FoodGoldStore.Gold / 4;
                if (fineGold == 0)
                {
                    fineGold = -1 * caravan.FoodGoldStore.Gold;
                }

                caravan.FoodGoldStore.Spend(-1 * fineGold);
            }

            // Food is unaffected, and with no gold the fine stays 0.
            var foodGoldOutcome = new FoodGoldOutcome(0, fineGold);
            return new Outcome(inventoryOutcomes, upgradeOutcomes, foodGoldOutcome, DESCRIPTION, Perception.Adverse);
        }
    }
}
