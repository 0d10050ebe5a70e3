/*
 * Holds a kingdom layout as a market identifier and an ordered sequence of building identifiers,
 * and compares layouts by value. LayoutComparer lets hash-based collections use that comparison,
 * hashing on the market identifier alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms.Layouts
{
    internal sealed class Layout : ILayout
    {
        /// <summary>
        /// Stored as passed in, so equality enumerates this sequence again on each call.
        /// </summary>
        private readonly IEnumerable<int> m_buildingIdentifiers;
        private readonly int m_marketIdentifier;

        internal Layout(IEnumerable<int> buildingIdentifiers, int marketIdentifier)
        {
            m_buildingIdentifiers = buildingIdentifiers;
            m_marketIdentifier = marketIdentifier;
        }

        IEnumerable<int> ILayout.BuildingIdentifiers
        {
            get { return m_buildingIdentifiers; }
        }

        int ILayout.MarketIdentifier
        {
            get { return m_marketIdentifier; }
        }

        /// <summary>
        /// Layouts are equal when they have the same market and the same buildings in the same order.
        /// </summary>
        bool IEquatable<ILayout>.Equals(ILayout other)
        {
            return m_marketIdentifier == other.MarketIdentifier
                && m_buildingIdentifiers.SequenceEqual(other.BuildingIdentifiers);
        }
    }

    internal sealed class LayoutComparer : IEqualityComparer<ILayout>
    {
        bool IEqualityComparer<ILayout>.Equals(ILayout x, ILayout y)
        {
            // Calls Equals on x, so x must not be null.
            return x.Equals(y);
        }

        int IEqualityComparer<ILayout>.GetHashCode(ILayout obj)
        {
            // Layouts that are equal always share a market identifier, so this hash is consistent
            // with Equals. Layouts that differ only in their buildings collide.
            return obj.MarketIdentifier;
        }
    }
}
