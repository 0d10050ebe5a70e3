/*
 * Ties a good to its price, its stock quantity and an id, all fixed at construction and exposed
 * through ICommodity. Two commodities count as equal when their goods are equal, and the hash code
 * comes from the good, so id, price and quantity play no part in comparisons or hashed lookups.
 */
using BRITEVEX.GOTK.Core.Economies.Goods;
using BRITEVEX.GOTK.Core.Economies.Prices;
using System;

namespace BRITEVEX.GOTK.Core.Economies.Commodities
{
    internal sealed class Commodity : ICommodity
    {
        #region Private Read-Only Fields

        private readonly IGood m_good;
        private readonly IPrice m_price;
        private readonly ICommodityQuantity m_quantity;
        private readonly long m_id;

        #endregion

        #region Internal Constructors

        internal Commodity(IGood good, IPrice price, ICommodityQuantity quantity, long id)
        {
            m_good = good;
            m_price = price;
            m_quantity = quantity;
            m_id = id;
        }

        #endregion

        #region ICommodity Members

        long ICommodity.Id
        {
            get { return m_id; }
        }

        IGood ICommodity.Good
        {
            get { return m_good; }
        }

        IPrice ICommodity.Price
        {
            get { return m_price; }
        }

        ICommodityQuantity ICommodity.Quantity
        {
            get { return m_quantity; }
        }

        #endregion

        #region IEquatable<ICommodity> Members

        bool IEquatable<ICommodity>.Equals(ICommodity other)
        {
            return Equals(other);
        }

        #endregion

        #region Object Members

        /// <summary>
        /// Null and non-ICommodity objects are unequal; otherwise the decision is delegated to the
        /// good's own Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            var cast = obj as ICommodity;

            if (cast == null)
                return false;

            return m_good.Equals(cast.Good);
        }

        public override int GetHashCode()
        {
            return m_good.GetHashCode();
        }

        /// <summary>
        /// The output puts the id first in brackets, then quantity, good and price, because
        /// placeholder 3 leads the format string.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[{3}] {0} of {1} at {2}g", m_quantity.CurrentValue, m_good, m_price.CurrentValue, m_id);
        }

        #endregion
    }
}
