/*
 * Axis-aligned rectangle given by two opposite corners. The other two corners are derived once in
 * the constructor by combining their coordinates. Width and height are recomputed on each read as
 * distances along the top and left edges.
 */
namespace BRITEVEX.GOTK.Core.Kingdoms.Locations
{
    public sealed class Area
    {
        private readonly Location m_topLeftCorner;
        private readonly Location m_bottomRightCorner;
        private readonly Location m_topRightCorner;
        private readonly Location m_bottomLeftCorner;

        public Area(Location topLeftCorner, Location bottomRightCorner)
        {
            m_topLeftCorner = topLeftCorner;
            m_bottomRightCorner = bottomRightCorner;

            // For top-left (2,5) and bottom-right (8,1), this gives top-right (8,5) and
            // bottom-left (2,1); width is then the distance from (2,5) to (8,5).
            m_topRightCorner = new Location(m_bottomRightCorner.X, m_topLeftCorner.Y);
            m_bottomLeftCorner = new Location(m_topLeftCorner.X, m_bottomRightCorner.Y);
        }

        public Location TopLeftCorner
        {
            get { return m_topLeftCorner; }
        }

        public Location TopRightCorner
        {
            get { return m_topRightCorner; }
        }

        public Location BottomLeftCorner
        {
            get { return m_bottomLeftCorner; }
        }

        public Location BottomRightCorner
        {
            get { return m_bottomRightCorner; }
        }

        public double Width
        {
            get { return m_topLeftCorner.DistanceTo(m_topRightCorner); }
        }

        public double Height
        {
            get { return m_topLeftCorner.DistanceTo(m_bottomLeftCorner); }
        }
    }
}
