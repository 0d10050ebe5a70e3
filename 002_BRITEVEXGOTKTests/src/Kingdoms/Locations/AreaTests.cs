/*
 * Checks Location.IsInsideOf against an area spanned by the corners (11.5, 20) and (30, 30).
 */
namespace BRITEVEX.GOTK.Tests.Kingdoms.Locations
{
    using BRITEVEX.GOTK.Core.Kingdoms.Locations;
    using NUnit.Framework;

    [TestFixture]
    internal sealed class AreaTests
    {
        /// <summary>
        /// The cases include all four corners and points on the edges, so the area is expected to
        /// include its boundary.
        /// </summary>
        [TestCase(11.5, 20d)]
        [TestCase(30d, 24d)]
        [TestCase(17d, 30d)]
        [TestCase(11.5, 20.1)]
        [TestCase(15.5, 21.1)]
        [TestCase(11.5, 30d)]
        [TestCase(30d, 20d)]
        [TestCase(30d, 30d)]
        [TestCase(15d, 20d)]
        public void IsInsideOf_True(double x, double y)
        {
            // arrange
            var area = new Area(
                new Location(11.5,20),
                new Location(30,30));

            var location = new Location(x, y);

            // assert
            Assert.IsTrue(location.IsInsideOf(area));
        }

        /// <summary>
        /// The point at 11.49 lies just left of the lower x bound, so the comparison must be exact
        /// and not rounded. The other cases fall outside on x, on y or on both.
        /// </summary>
        [TestCase(11.49, 20.1)]
        [TestCase(3300.49, 25.1)]
        [TestCase(0.49, 200.001)]
        [TestCase(0d, 20.001)]
        [TestCase(3300.49, 1120.1)]
        [TestCase(3300.49, 20.1)]
        [TestCase(20.49, 200.001)]
        public void IsInsideOf_False(double x, double y)
        {
            // arrange
            var area = new Area(
                new Location(11.5, 20),
                new Location(30, 30));

            var location = new Location(x, y);

            // assert
            Assert.False(location.IsInsideOf(area));
        }
    }
}
