/*
 * An immutable 2-D point that measures straight-line distance to another point and tests whether
 * it lies inside an area.
 */
using System;

namespace BRITEVEX.GOTK.Core.Kingdoms.Locations
{
    public sealed class Location
    {
        private readonly double m_x;
        private readonly double m_y;

        public Location(double x, double y)
        {
            m_x = x;
            m_y = y;
        }

        public double X
        {
            get
            {
                return m_x;
            }
        }

        public double Y
        {
            get
            {
                return m_y;
            }
        }

        public double DistanceTo(Location other)
        {
            double xDifference = m_x - other.X;
            double yDifference = m_y - other.Y;
            // Example: from (0, 0) to (3, 4) the distance is sqrt(9 + 16) = 5.
            return Math.Sqrt(xDifference * xDifference + yDifference * yDifference);
        }

        public bool IsInsideOf(Area area)
        {
            // Bounds are inclusive, so a point on an edge counts as inside. The x range runs from
            // the top-left to the top-right corner. The y range runs from the top-left to the
            // bottom-left corner, so the top y must be the smaller value.
            if (m_x < area.TopLeftCorner.X || m_x > area.TopRightCorner.X) { return false; }
            else if (m_y < area.TopLeftCorner.Y || m_y > area.BottomLeftCorner.Y) { return false; }
            else { return true; }
        }

        public override string ToString()
        {
            return string.Format("[{0}, {1}]", m_x.ToString(), m_y.ToString());
        }
    }
}
