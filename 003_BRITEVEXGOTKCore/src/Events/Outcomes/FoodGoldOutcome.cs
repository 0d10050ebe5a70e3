/*
 * Immutable pair of signed food and gold differences produced by an event; the parameterless
 * constructor means no change to either.
 */
namespace BRITEVEX.GOTK.Core.Events.Outcomes
{
    internal sealed class FoodGoldOutcome : IFoodGoldOutcome
    {
        #region Private Read-Only Fields

        private readonly int m_foodDifference;
        private readonly int m_goldDifference;

        #endregion

        #region Internal Constructors

        /// <summary>
        /// Outcome's shorter constructors use this, so description-only outcomes still carry a
        /// non-null food and gold result.
        /// </summary>
        internal FoodGoldOutcome()
            : this(0, 0)
        {
        }

        internal FoodGoldOutcome(int foodDifference, int goldDifference)
        {
            m_foodDifference = foodDifference;
            m_goldDifference = goldDifference;
        }

        #endregion

        #region IFoodGoldOutcome Members

        int IFoodGoldOutcome.FoodDifference
        {
            get { return m_foodDifference; }
        }

        int IFoodGoldOutcome.GoldDifference
        {
            get { return m_goldDifference; }
        }

        #endregion
    }
}
