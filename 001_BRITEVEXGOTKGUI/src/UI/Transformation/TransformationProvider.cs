/*
 * Keeps the translation matrix used to scroll the world and limits it so the world can move only
 * until its edges, plus padding, meet the window. The current offset is read back from the
 * matrix's M41/M42 translation components rather than stored separately. ScrollBy applies the
 * whole delta when the result stays in range. When partial scrolling is allowed, it instead walks
 * back along the delta to the furthest in-range point. The offset starts at zero translation.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.GUI.UI.Transformation;
using BRITEVEX.GOTK.GUI.Utilities;
using BRITEVEX.GOTK.GUI.Configuration;

namespace BRITEVEX.GOTK.GUI.UI.Transformation
{
    internal sealed class TransformationProvider : ITransformationProvider
    {
        /// <summary>
        /// Positive offsets move the world right and down. The world can be pushed at most 180
        /// right and 170 down, and its far edges can go that far inside the window.
        /// </summary>
        private const int PADDING_LEFT = 180;
        private const int PADDING_RIGHT = -180;
        private const int PADDING_TOP = 170;
        private const int PADDING_BOTTOM = -170;

        private readonly int m_worldWidth;
        private readonly int m_worldHeight;

        private Matrix m_transformation;

        internal TransformationProvider(int worldWidth, int worldHeight)
        {
            m_transformation = MatrixUtilities.ZeroTranslation;
            m_worldWidth = worldWidth;
            m_worldHeight = worldHeight;
        }

        Matrix ITransformationProvider.Transformation
        {
            get { return m_transformation; }
        }

        void ITransformationProvider.ScrollBy(float deltaX, float deltaY, bool scrollPartially)
        {
            var currentX = m_transformation.M41;
            var currentY = m_transformation.M42;

            var targetX = currentX + deltaX;
            var targetY = currentY + deltaY;

            if (CanScrollBy(deltaX, deltaY))
            {
                m_transformation = Matrix.CreateTranslation(targetX, targetY, 0);
            }
            else
            {
                // Without partial scrolling, an out-of-range delta leaves the offset unchanged.
                if (!scrollPartially)
                {
                    return;
                }

                var currentCoord = new Vector2(targetX, targetY);
                // This steps back one unit at a time along the delta until the position is within
                // limits; once it has stepped back past the current offset, the move is dropped.
                var dirCoord = new Vector2(deltaX, deltaY);
                // Step budget is the delta length rounded down plus one, e.g. a delta of (30, 40)
                // has length 50 and allows 51 unit steps back.
                var stepsLeft = (int)dirCoord.Length() + 1;
                dirCoord.Normalize();
                while (!CanScrollBy(deltaX, deltaY))
                {
                    if (stepsLeft-- == 0)
                    {
                        return;
                    }

                    currentCoord -= dirCoord;
                    // The delta is recomputed from the stored offset because CanScrollBy measures
                    // from the matrix, not from currentCoord.
                    deltaX = currentCoord.X - currentX;
                    deltaY = currentCoord.Y - currentY;
                }

                targetX = currentCoord.X;
                targetY = currentCoord.Y;

                m_transformation = Matrix.CreateTranslation(targetX, targetY, 0);
            }
        }

        /// <summary>
        /// Checks the translation that would result from the delta. With a 2000-wide world and a
        /// 1024-wide window, X must stay between -1156 and 180; Y is bounded the same way using the
        /// height constants.
        /// </summary>
        private bool CanScrollBy(float deltaX, float deltaY)
        {
            var currentX = m_transformation.M41;
            var currentY = m_transformation.M42;

            var targetX = currentX + deltaX;
            var targetY = currentY + deltaY;

            if (targetX > PADDING_LEFT)
            {
                return false;
            }
            else if (targetX < -m_worldWidth + PADDING_RIGHT + Screen.WINDOW_WIDTH)
            {
                return false;
            }

            if (targetY > PADDING_TOP)
            {
                return false;
            }
            else if (targetY < -m_worldHeight + PADDING_BOTTOM + Screen.WINDOW_HEIGHT)
            {
                return false;
            }

            return true;
        }
    }
}
