/*
 * Treats two locations as equal when they lie within the radius of each other; for example, radius
 * 5 makes points 4 apart collide.
 */
using System;
using System.Collections.Generic;

namespace BRITEVEX.GOTK.Core.Kingdoms.Locations
{
    internal sealed class LocationRadiusCollisionComparer : IEqualityComparer<Location>
    {
        private readonly double m_radius;

        internal LocationRadiusCollisionComparer(double radius)
        {
            m_radius = radius;
        }

        bool IEqualityComparer<Location>.Equals(Location x, Location y)
        {
            var distance = x.DistanceTo(y);
            return distance <= m_radius;
        }

        int IEqualityComparer<Location>.GetHashCode(Location obj)
        {
            // A constant hash puts every location in one bucket, so hashed collections decide by
            // distance alone.
            return 1;
        }
    }
}
