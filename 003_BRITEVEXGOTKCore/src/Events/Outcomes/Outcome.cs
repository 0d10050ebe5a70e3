/*
 * Bundles everything an event produces: inventory and upgrade changes, a food and gold change, a
 * text description and a perception. The constructors chain toward the full one, so a description
 * alone yields Neutral perception, empty change lists and a zero FoodGoldOutcome.
 */
using System.Collections.Generic;

namespace BRITEVEX.GOTK.Core.Events.Outcomes
{
    internal sealed class Outcome : IOutcome
    {
        #region Private Read-Only Fields

        private readonly IEnumerable<IInventoryOutcome> m_inventoryOutcomes;
        private readonly IEnumerable<IUpgradeOutcome> m_upgradeOutcomes;
        private readonly IFoodGoldOutcome m_foodGoldOutcome;
        private readonly string m_description;
        private readonly Perception m_perception;

        #endregion

        #region Internal Constructors

        internal Outcome(string description)
            : this(description, Perception.Neutral)
        {
        }

        /// <summary>
        /// Empty arrays and a zero FoodGoldOutcome give consumers non-null values to iterate over
        /// and read even when the event changes nothing.
        /// </summary>
        internal Outcome(string description, Perception perception)
            : this(new IInventoryOutcome[] { }, new IUpgradeOutcome[] { }, new FoodGoldOutcome(), description, perception)
        {
        }

        internal Outcome(
            IEnumerable<IInventoryOutcome> inventoryOutcomes,
            IEnumerable<IUpgradeOutcome> upgradeOutcomes,
            IFoodGoldOutcome foodGoldOutcome,
            string description,
            Perception perception)
        {
            // The sequences are kept exactly as passed, so a deferred LINQ query handed in runs
            // again each time a consumer enumerates it.
            m_inventoryOutcomes = inventoryOutcomes;
            m_upgradeOutcomes = upgradeOutcomes;
            m_foodGoldOutcome = foodGoldOutcome;
            m_description = description;
            m_perception = perception;
        }

        #endregion

        #region IOutcome Members

        IEnumerable<IInventoryOutcome> IOutcome.InventoryOutcomes
        {
            get { return m_inventoryOutcomes; }
        }

        IEnumerable<IUpgradeOutcome> IOutcome.UpgradeOutcomes
        {
            get { return m_upgradeOutcomes; }
        }

        IFoodGoldOutcome IOutcome.FoodGoldOutcome
        {
            get { return m_foodGoldOutcome; }
        }

        string IOutcome.Description
        {
            get { return m_description; }
        }

        Perception IOutcome.Perception
        {
            get { return m_perception; }
        }

        #endregion
    }
}
