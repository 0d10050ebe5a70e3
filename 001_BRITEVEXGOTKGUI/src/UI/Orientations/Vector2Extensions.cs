/*
 * Maps a 2D direction vector to one of eight compass orientations by its angle. The angle from
 * Math.Atan2 lies in -π..π and is split into 45° sectors, each centred on a multiple of π/4.
 * Positive Y counts as south, so a downward-pointing vector gives South.
 */
using System;
using Microsoft.Xna.Framework;

namespace BRITEVEX.GOTK.GUI.UI.Orientations
{
    internal static class Vector2Extensions
    {
        internal static Orientation ToOrientation(this Vector2 vector)
        {
            var radians = Math.Atan2(vector.Y, vector.X);
            // One eighth of π (22.5°) is half a sector. East spans -π/8..π/8, SouthEast spans
            // π/8..3π/8, and so on. Bounds are inclusive and the first match wins, so an angle of
            // exactly π/8 gives East.
            double part = (1 / 8f) * MathHelper.Pi;

            if (IsBetween(radians, -part, part))
                return Orientation.East;
            if (IsBetween(radians, part, 3 * part))
                return Orientation.SouthEast;
            if (IsBetween(radians, 3 * part, 5 * part))
                return Orientation.South;
            if (IsBetween(radians, 5 * part, 7 * part)) 
                return Orientation.SouthWest;
            if (IsBetween(radians, -3 * part, -part)) 
                return Orientation.NorthEast;
            if (IsBetween(radians, -5 * part, -3 * part))
                return Orientation.North;
            if (IsBetween(radians, -7 * part, -5 * part)) 
                return Orientation.NorthWest;
            // This is reached only when the angle is beyond ±7π/8. A zero vector gets angle 0 from
            // Atan2, so it comes out as East.
            return Orientation.West;
        }

        private static bool IsBetween(double angle, double low, double high)
        {
            return angle <= high && angle >= low;
        }
    }
}
