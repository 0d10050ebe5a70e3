/*
 * Creates a location generator that picks random integer points inside a rectangle. It hands them
 * to EnumerationGeneratorFactory with int.MaxValue as the count limit and a radius-based comparer
 * built from the kingdom radius.
 */
using System;
using BRITEVEX.GOTK.Core.Utilities.Enumerations;
using BRITEVEX.GOTK.Core.Utilities.Enumerations.Unique;
using BRITEVEX.GOTK.Core.Utilities.GOTKRandom;

namespace BRITEVEX.GOTK.Core.Kingdoms.Locations
{
    public static class LocationGeneratorFactory
    {
        public static ILocationGenerator Create(Area boundingRectangle)
        {
            var comparer = new LocationRadiusCollisionComparer(Constants.KINGDOM_RADIUS);
            var generator = EnumerationGeneratorFactory.Create(() => GenerateLocation(boundingRectangle), int.MaxValue, comparer);
            var actual = new LocationGenerator(generator);
            return actual;
        }

        private static Location GenerateLocation(Area boundingRectangle)
        {
            // Bounds are rounded inward and the exclusive upper bound is raised by one, so
            // TopLeft.X 1.5 and TopRight.X 10.2 give Next(2, 11), an x from 2 to 10 inclusive; y
            // runs from the top edge down to the bottom edge the same way.
            var rawX = GOTKRandom.Instance.Next((int)Math.Ceiling(boundingRectangle.TopLeftCorner.X), (int)Math.Floor(boundingRectangle.TopRightCorner.X) + 1);
            var rawY = GOTKRandom.Instance.Next((int)Math.Ceiling(boundingRectangle.TopLeftCorner.Y), (int)Math.Floor(boundingRectangle.BottomLeftCorner.Y) + 1);
            var actual = new Location(rawX, rawY);
            return actual;
        }
    }
}
