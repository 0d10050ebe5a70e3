/*
 * Checks RouteFactory, built over an array of kingdoms, through GetReachableRoutes and
 * CalculateTravelCost. The tests require reachable routes to leave out the source itself, disabled
 * kingdoms and any trip costing more than the food budget. They also require the travel cost to be
 * the distance times the food rate, truncated to int, and to drop once the source is influenced.
 * Every kingdom sits at y = 10, so distances are just gaps in x.
 */
namespace BRITEVEX.GOTK.Tests.Caravans.Routes
{
    using System.Collections.Generic;
    using System.Linq;

    using NUnit.Framework;

    using BRITEVEX.GOTK.Core.Caravans.Routes;
    using BRITEVEX.GOTK.Core.Economies.Commodities;
    using BRITEVEX.GOTK.Core.Economies.Goods;
    using BRITEVEX.GOTK.Core.Economies.Goods.Presets;
    using BRITEVEX.GOTK.Core.Kingdoms;
    using BRITEVEX.GOTK.Core.Kingdoms.Locations;

    [TestFixture]
    internal sealed class RouteFactoryTests
    {
        /// <summary>
        /// Recreated before every test by SetUp.
        /// </summary>
        private ICommodityFactory m_commodityFactory = null;

        [SetUp]
        public void SetUp()
        {
            m_commodityFactory = CommodityFactoryFactory.Create();
        }

        /// <summary>
        /// Every case keeps the trip over the food budget of 100: 10 to 110 is 100 apart and 100 ×
        /// 1.01 = 101; 0 to 100 at 1000 per unit costs 100000; 98 to 100 is only 2 apart but 2 ×
        /// 100.0001 = 200.0002.
        /// </summary>
        [TestCase(10d, 110d, 1.01)]
        [TestCase(0d, 100d, 1000d)]
        [TestCase(98d, 100d, 100.0001)]
        public void GetReachableRoutes_NoneReachable(double sourceX, double destinationX, double costPerDistance)
        {
            // Arrange
            var kingdomDescription = "desc";
            var sourceKingdomName = "first";
            ICommodity[] sourceKingdomCommodities = new[] { m_commodityFactory.Create(GoodsPresets.GEMSTONES) };
            var source = new Kingdom(
                kingdomDescription,
                sourceKingdomName,
                sourceKingdomCommodities,
                new Location(sourceX, 10),
                1001);
            var destinationKingdomDescription = "desc";
            var destinationKingdomName = "second";
            ICommodity[] destinationKingdomCommodities = new[] { m_commodityFactory.Create(GoodsPresets.OPIUM) };
            var destination = new Kingdom(
                destinationKingdomDescription,
                destinationKingdomName,
                destinationKingdomCommodities,
                new Location(destinationX, 10),
                1002);
            var kingdoms = new[] { source, destination };
            IRouteFactory routeFactory = new RouteFactory(kingdoms);
            int maxFoodCost = 100;

            // Act
            var reachable = routeFactory.GetReachableRoutes(source, maxFoodCost, costPerDistance);
            // Reuses the result if it is already a list, otherwise enumerates it once, so the
            // count comes from a fixed collection.
            var list = reachable as IList<IRoute> ?? reachable.ToList();

            // Assert
            Assert.AreEqual(0, list.Count());
        }

        [Test]
        public void GetReachableRoutes_None()
        {
            // Arrange
            var kingdomDescription = "desc";
            var kingdomName = "first";
            ICommodity[] kingdomCommodities = new[] { m_commodityFactory.Create(GoodsPresets.GEMSTONES) };
            var kingdom = new Kingdom(
                kingdomDescription,
                kingdomName,
                kingdomCommodities,
                new Location(10, 10),
                1001);
            // The factory knows no kingdoms at all; the source exists only in this test, so there
            // is no destination to offer.
            IKingdom[] kingdoms = new IKingdom[0];
            IRouteFactory routeFactory = new RouteFactory(kingdoms);
            int maxFoodCost = 100;

            // Act
            IEnumerable<IRoute> reachable = routeFactory.GetReachableRoutes(kingdom, maxFoodCost, 1);
            var list = reachable as IList<IRoute> ?? reachable.ToList();

            // Assert
            Assert.AreEqual(0, list.Count());
        }

        [Test]
        public void GetReachableRoutes_OnlySource()
        {
            // Arrange
            var kingdomDescription = "desc";
            var kingdomName = "first";
            ICommodity[] kingdomCommodities = new[] { m_commodityFactory.Create(GoodsPresets.GEMSTONES) };
            var kingdom = new Kingdom(
                kingdomDescription,
                kingdomName,
                kingdomCommodities,
                new Location(10, 10),
                1001);
            // The only known kingdom is the source itself, and a route back to it must not be
            // offered.
            IKingdom[] kingdoms = new[] { kingdom };
            IRouteFactory routeFactory = new RouteFactory(kingdoms);
            int maxFoodCost = 100;

            // Act
            IEnumerable<IRoute> reachable = routeFactory.GetReachableRoutes(kingdom, maxFoodCost, 1);
            var list = reachable as IList<IRoute> ?? reachable.ToList();

            // Assert
            Assert.AreEqual(0, list.Count());
        }

        [Test]
        public void GetReachableRoutes_InactiveKingdomsAreNotIncluded()
        {
            // Arrange
            var first = new Kingdom(
                "desc",
                "first",
                new ICommodity[0],
                new Location(0, 10),
                1001);
            var second = new Kingdom(
                "desc",
                "second",
                new ICommodity[0],
                new Location(10, 10),
                1002);
            IKingdom third = new Kingdom(
                "desc",
                "third",
                new ICommodity[0],
                new Location(10, 10),
                1003);
            // third is declared as IKingdom so Disable is called through the interface; it sits at
            // the same spot as second, so only its disabled state can keep it out of the result.
            third.Disable();

            var kingdoms = new[] { first, third, second };
            IRouteFactory routeFactory = new RouteFactory(kingdoms);

            // Act
            var reachable = routeFactory.GetReachableRoutes(first, 100000, 0.01);
            var list = reachable as IList<IRoute> ?? reachable.ToList();

            // Assert
            Assert.AreEqual(1, list.Count());
            // 1002 is the last constructor argument of second, read back here as the route's
            // Destination.Id.
            Assert.AreEqual(1002L, list.First().Destination.Id);
        }

        /// <summary>
        /// The destination is placed distance units along x from the source, and the expected cost
        /// is the product truncated toward zero by the int cast, for example 0.1 × 109.66 = 10.966
        /// gives 10 and 3 × 1.1 gives 3.
        /// </summary>
        [TestCase(1d, 1d)]
        [TestCase(0.1, 109.66)]
        [TestCase(3d, 1.1)]
        [TestCase(100d, 109.1)]
        public void CalculateTravelCost_Success(double distance, double foodPerDistance)
        {
            // Arrange
            var source = new BRITEVEX.GOTK.Core.Kingdoms.Kingdom(
                "desc",
                "first",
                new ICommodity[0],
                new BRITEVEX.GOTK.Core.Kingdoms.Locations.Location(10, 10),
                1001);
            var destination = new BRITEVEX.GOTK.Core.Kingdoms.Kingdom(
                "desc",
                "second",
                new ICommodity[0],
                new BRITEVEX.GOTK.Core.Kingdoms.Locations.Location(10 + distance, 10),
                1002);
            var kingdoms = new[] { source, destination };
            IRouteFactory routeFactory = new RouteFactory(kingdoms);

            // Act
            var calculatedCost = routeFactory.CalculateTravelCost(source, destination, foodPerDistance);

            // Assert
            Assert.AreEqual((int)(distance * foodPerDistance), calculatedCost);
        }

        /// <summary>
        /// Measures the cost twice with identical inputs, before and after the source is
        /// influenced, and requires a strict drop; the smallest starting product is 3 × 1.1 = 3.3,
        /// truncated to 3, so a lower integer cost always exists.
        /// </summary>
        [TestCase(100d, 109.1)]
        [TestCase(0.1, 109.66)]
        [TestCase(3d, 1.1)]
        public void CalculateTravelCost_SourceInfluencedKingdomsReduceCost(
            double distance,
            double foodPerDistance)
        {
            // Arrange
            IKingdom source = new BRITEVEX.GOTK.Core.Kingdoms.Kingdom(
                "desc",
                "first",
                new ICommodity[0],
                new BRITEVEX.GOTK.Core.Kingdoms.Locations.Location(10, 10),
                1001);
            var destination = new BRITEVEX.GOTK.Core.Kingdoms.Kingdom(
                "desc",
                "second",
                new ICommodity[0],
                new BRITEVEX.GOTK.Core.Kingdoms.Locations.Location(10 + distance, 10),
                1002);
            var kingdoms = new[] { source, destination };
            IRouteFactory routeFactory = new RouteFactory(kingdoms);

            // Act
            System.Func<int> calculateCost = () => routeFactory.CalculateTravelCost(source, destination, foodPerDistance);
            var initialCost = calculateCost();
            // source is typed as IKingdom so Influence is reached through the interface; this call
            // must stay between the two measurements.
            source.Influence();
            var finalCost = calculateCost();

            // Assert
            Assert.Less(finalCost, initialCost);
        }
    }
}
