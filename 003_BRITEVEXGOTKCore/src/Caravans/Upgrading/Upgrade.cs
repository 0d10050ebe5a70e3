/*
 * Holds one purchasable caravan upgrade: its id, type, unit price, limited quantity, name and
 * description, all fixed at construction. Price calculation multiplies the unit price by a
 * positive amount, and equality depends only on the upgrade type.
 */
using BRITEVEX.GOTK.Core.Caravans.Upgrading.LimitedQuantities;
using BRITEVEX.GOTK.Core.Utilities.Miscellaneous;
using System;

namespace BRITEVEX.GOTK.Core.Caravans.Upgrading
{
    internal sealed class Upgrade : IUpgrade
    {
        #region Private Read-Only Fields

        private readonly long m_id;
        private readonly UpgradeType m_type;
        private readonly int m_pricePer;
        private readonly ILimitedQuantity m_quantity;
        private readonly string m_name;
        private readonly string m_description;

        #endregion

        #region Internal Constructors

        internal Upgrade(long id, UpgradeType type, int pricePer, ILimitedQuantity quantity, string name, string description)
        {
            m_id = id;
            m_type = type;
            m_pricePer = pricePer;
            m_quantity = quantity;
            m_name = name;
            m_description = description;
        }

        #endregion

        #region IUpgrade Members

        long IUpgrade.Id
        {
            get { return m_id; }
        }

        UpgradeType IUpgrade.Type
        {
            get { return m_type; }
        }

        ILimitedQuantity IUpgrade.Quantity
        {
            get { return m_quantity; }
        }

        int IUpgrade.CalculatePriceForQuantity(int amount)
        {
            // Example: 25g each and 4 units gives 100; zero or negative amounts throw
            // ArgumentException through AssertPositive.
            Assertions.AssertPositive(amount, "amount");

            return m_pricePer * amount;
        }
        #endregion

        #region IEquatable<IUpgrade> Members

        bool IEquatable<IUpgrade>.Equals(IUpgrade other)
        {
            return Equals(other);
        }

        #endregion

        #region Object Members

        /// <summary>
        /// Any IUpgrade with the same Type counts as equal, whatever its id, price or name; null
        /// and objects that are not IUpgrade are unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var cast = obj as IUpgrade;

            if (cast == null)
                return false;

            return m_type == cast.Type;
        }

        /// <summary>
        /// A constant hash keeps upgrades that are equal by Type in the same bucket; every instance
        /// shares that bucket, so hashed lookups fall back to Equals on each entry.
        /// </summary>
        public override int GetHashCode()
        {
            return 1;
        }

        /// <summary>
        /// Renders id, current count, type, unit price and limit, for example "[7] 3 of Swordsmen
        /// (costs 25g each) (limit 10)".
        /// </summary>
        public override string ToString()
        {
            return string.Format(
                "[{0}] {1} of {2} (costs {3}g each) (limit {4})",
                m_id,
                m_quantity.CurrentValue,
                m_type,
                m_pricePer,
                m_quantity.Limit);
        }

        #endregion


        string IUpgrade.Name
        {
            get { return m_name; }
        }

        string IUpgrade.Description
        {
            get { return m_description; }
        }
    }
}
