/*
 * Represents a kingdom with a fixed id, name, description, location and commodities, plus two
 * one-way flags. It starts active and not influenced. Disable clears the active flag and Influence
 * sets the influenced flag, and nothing here resets either one. Equality and hashing use only the
 * id.
 */
using BRITEVEX.GOTK.Core.Economies.Commodities;
using BRITEVEX.GOTK.Core.Events.Outcomes;
using BRITEVEX.GOTK.Core.Kingdoms.Locations;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRITEVEX.GOTK.Core.Kingdoms
{
    internal sealed class Kingdom : IKingdom, IEquatable<IKingdom>
    {
        private readonly long m_id;
        private readonly string m_name;
        private readonly string m_description;
        private readonly IEnumerable<ICommodity> m_tradedCommodities;
        private readonly Location m_location;

        private bool m_isInfluenced;
        private bool m_active;

        internal Kingdom(
            string description, 
            string name, 
            IEnumerable<ICommodity> tradedCommodities, 
            Location location,
            long id)
        {
            m_id = id;
            m_name = name;
            m_description = description;
            m_tradedCommodities = tradedCommodities;
            m_location = location;
            m_active = true;
            m_isInfluenced = false;
        }

        bool IKingdom.IsActive
        {
            get { return m_active; }
        }

        long IKingdom.Id
        {
            get { return m_id; }
        }

        string IKingdom.Description
        {
            get { return m_description; }
        }

        string IKingdom.Name
        {
            get { return m_name; }
        }

        IEnumerable<ICommodity> IKingdom.TradedCommodities
        {
            // The filter is deferred and runs on every enumeration. Commodities whose current
            // price is 0 or below are left out, and a later price change alters what the same
            // returned sequence yields.
            get { return m_tradedCommodities.Where(x => x.Price.CurrentValue > 0); }
        }

        Location IKingdom.Location
        {
            get { return m_location; }
        }

        public override string ToString()
        {
            return string.Format("[{2}] {0} at {1}", 
                m_name,
                m_location.ToString(),
                m_id.ToString());
        }

        /// <summary>
        /// Delegates to the object override so that both equality paths give the same answer.
        /// </summary>
        bool IEquatable<IKingdom>.Equals(IKingdom other)
        {
            return Equals(other);
        }

        /// <summary>
        /// Any object implementing IKingdom with the same id is equal, even one with a different
        /// name or location. Null, or an object that is not an IKingdom, gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj as IKingdom == null)
                return false;

            var p = (IKingdom) obj;

            return m_id == p.Id;
        }

        public override int GetHashCode()
        {
            // Hashing the id alone keeps hash codes consistent with Equals, which compares only
            // ids.
            return m_id.GetHashCode();
        }

        void IKingdom.Disable()
        {
            m_active = false;
        }

        bool IKingdom.IsInfluenced
        {
            get { return m_isInfluenced; }
        }

        void IKingdom.Influence()
        {
            m_isInfluenced = true;
        }
    }
}
