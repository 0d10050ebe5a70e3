/*
 * Hit-tests the mouse against rectangles given in untransformed coordinates. Each rectangle is
 * first mapped through the transformation matrix and then compared with the raw mouse position.
 * The any-variant stops at the first hit, and the holding-variant puts a left-button check in
 * front of it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using BRITEVEX.GOTK.GUI.Utilities;

namespace BRITEVEX.GOTK.GUI.Input
{
    internal static class MouseStateExtensions
    {
        internal static bool IsInside(
            this MouseState state,
            Rectangle position,
            Matrix transformation)
        {
            var transformedPosition = MatrixUtilities.Transform(position, transformation);

            // Right and Bottom are the first pixels past the rectangle, so a point on them is
            // outside.
            var horizontallyIn = state.X >= transformedPosition.Left && state.X < transformedPosition.Right;
            var verticallyIn = state.Y >= transformedPosition.Top && state.Y < transformedPosition.Bottom;

            return horizontallyIn && verticallyIn;
        }

        internal static bool IsInsideAny(
            this MouseState state,
            Matrix transformation,
            params Rectangle[] positions)
        {
            // Returns false for an empty list; otherwise checks the rectangles in order and stops
            // at the first one containing the cursor.
            foreach (var position in positions)
            {
                if (state.IsInside(position, transformation))
                {
                    return true;
                }
            }

            return false;
        }

        internal static bool IsHoldingButtonInsideAny(
            this MouseState state,
            Matrix transformation,
            params Rectangle[] positions)
        {
            // Only the left button counts; when it is released, no rectangle is transformed or
            // tested.
            if (state.LeftButton == ButtonState.Released)
            {
                return false;
            }

            return IsInsideAny(state, transformation, positions);
        }
    }
}
