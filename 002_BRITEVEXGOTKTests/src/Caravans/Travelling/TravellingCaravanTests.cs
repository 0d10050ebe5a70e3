/*
 * Tests for how a travelling caravan moves between kingdoms. Each test builds kingdoms at fixed
 * locations, a food and gold store, and a caravan, either directly from a route factory, a cost
 * lambda and the kingdom list, or through the caravan factory. The tests then call TravelVia. The
 * failure tests expect an ArgumentException when the destination is the current kingdom, is
 * outside the given list, is disabled, or costs more food than the store holds. The success test
 * checks that the caravan arrives and that the route's food cost was taken from the store.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using NUnit.Framework;

using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Caravans.FoodGoldStore;
using BRITEVEX.GOTK.Core.Caravans.Routes;
using BRITEVEX.GOTK.Core.Caravans.Travelling;
using BRITEVEX.GOTK.Core.Economies;
using BRITEVEX.GOTK.Core.Economies.Commodities;
using BRITEVEX.GOTK.Core.Economies.Goods.Presets;
using BRITEVEX.GOTK.Core.Kingdoms;
using BRITEVEX.GOTK.Core.Kingdoms.Locations;

namespace BRITEVEX.GOTK.Tests.Caravans.Travelling
{
	[TestFixture]
	internal sealed class TravellingCaravanTests
	{
		/// <summary>
		/// Reset in SetUp so every test gets a fresh commodity factory to stock its kingdoms.
		/// </summary>
		private ICommodityFactory m_commodityFactory;

		[SetUp]
		public void SetUp()
		{
			m_commodityFactory = CommodityFactoryFactory.Create();
		}

		[Test]
		public void TravelVia_DestinationIsSource_Failure()
		{
			// A single kingdom serves as both the start and the only destination, so the route
			// leads back to where the caravan already is.
			IKingdom source = new Kingdom("desc", "first", new[] { m_commodityFactory.Create(GoodsPresets.GEMSTONES) },
				new Location(10, 10), 1001);
			IKingdom[] kingdoms = new[] { source };

			ITravellingCaravan caravan = new TravellingCaravan(new RouteFactory(kingdoms), FoodGoldStoreFactory.Create(200, 200),
				source, () => Core.Caravans.Constants.CARAVAN_FOOD_COST_PER_UNIT_OF_DISTANCE, kingdoms);

			// ReSharper disable once AccessToModifiedClosure
			ArgumentException ex = Assert.Throws<ArgumentException>(() => caravan.TravelVia(new Route(source, 0)));
			// The message is checked for "current" to tell this rejection apart from the other
			// ArgumentException cases below.
			Assert.IsTrue(ex.Message.Contains("current"));
		}
		[Test]
		public void TravelVia_KingdomNotAvailable_Failure()
		{
			IKingdom source = new Kingdom("desc", "first", new[] { m_commodityFactory.Create(GoodsPresets.GEMSTONES) },
				new Location(10, 10), 1001);
			IKingdom destination = new Kingdom("desc", "second", new[] { m_commodityFactory.Create(GoodsPresets.OPIUM) },
				new Location(11, 10), 1002);
			// The destination is created but left out of this list, so only the kingdom list
			// passed to the caravan makes it unavailable.
			IKingdom[] availableKingdoms = new[] { source };

			ITravellingCaravan caravan = new TravellingCaravan(new RouteFactory(availableKingdoms), FoodGoldStoreFactory.Create(200, 200),
				source, () => Core.Caravans.Constants.CARAVAN_FOOD_COST_PER_UNIT_OF_DISTANCE, availableKingdoms);

			// ReSharper disable once AccessToModifiedClosure
			ArgumentException ex = Assert.Throws<ArgumentException>(() => caravan.TravelVia(new Route(destination, 0)));
			Assert.IsTrue(ex.Message.Contains("available"));
		}
		/// <summary>
		/// The kingdoms are 100 apart on the x axis, the route is built with 100 and the cost
		/// lambda returns 1; each food amount, including the edge cases 0 and 99, stays below 100.
		/// </summary>
		[TestCase(1), TestCase(0), TestCase(99)]
		public void TravelVia_NotEnoughFood_Failure(int initialFood)
		{
			IKingdom source = new Kingdom("desc", "first", new[] { m_commodityFactory.Create(GoodsPresets.GEMSTONES) },
				new Location(10, 10), 1001);
			IKingdom destination = new Kingdom("desc", "second", new[] { m_commodityFactory.Create(GoodsPresets.OPIUM) },
				new Location(110, 10), 1002);
			IKingdom[] kingdoms = new[] { source, destination };

			ITravellingCaravan caravan = new TravellingCaravan(new RouteFactory(kingdoms),
				FoodGoldStoreFactory.Create(initialFood, 200), source, () => 1d, kingdoms);
			// ReSharper disable once AccessToModifiedClosure
			ArgumentException ex = Assert.Throws<ArgumentException>(() => caravan.TravelVia(new Route(destination, 100)));
			Assert.IsTrue(ex.Message.Contains("not enough"));
		}
		/// <summary>
		/// Each case pairs a distance with the units of distance the food must cover; for example,
		/// (10, 11) leaves one spare unit, while (10, 10) and (100, 100) leave none.
		/// </summary>
		[TestCase(10, 11), TestCase(100, 100), TestCase(10, 10), TestCase(90, 100)]
		public void TravelVia_Success(double distanceToDestination, int enoughFoodForUnitsOfDistance)
		{
			double kingdomSourceXCoordinate = 10;
			double kingdomDestinationXCoordinate = kingdomSourceXCoordinate + distanceToDestination;

			IKingdom kingdomA = new Kingdom("desc", "first", new[] { m_commodityFactory.Create(GoodsPresets.GEMSTONES) },
				new Location(kingdomSourceXCoordinate, 10), 1001);
			IKingdom kingdomB = new Kingdom("desc", "second", new[] { m_commodityFactory.Create(GoodsPresets.OPIUM) },
				new Location(kingdomDestinationXCoordinate, 10), 1002);
			double multiplier = Core.Caravans.Constants.CARAVAN_FOOD_COST_PER_UNIT_OF_DISTANCE;
			// The cast truncates the product to whole food, using the same constant the caravan
			// factory's travel cost is expected to use.
			int foodFinalCount = (int)(multiplier*enoughFoodForUnitsOfDistance);
			IKingdom[] kingdoms = new[] { kingdomA, kingdomB };
			IFoodGoldStore foodGoldStore = FoodGoldStoreFactory.Create(foodFinalCount, 200);
			ICaravan caravan = CaravanFactory.Create(foodGoldStore, kingdomA, kingdoms, EconomyFactory.Create());

			// ReSharper disable once AssignNullToNotNullAttribute
			IEnumerable<IRoute> availableRoutes = caravan.Travelling.GetReachableRoutes();
			// Only one other kingdom exists, so exactly one route must be reachable from the
			// start.
			Assert.AreEqual(1, availableRoutes.Count());
			caravan.Travelling.TravelVia(availableRoutes.First());

			// ReSharper disable once PossibleMultipleEnumeration
			int foodCost = availableRoutes.First().FoodCostToDestination;
			Assert.IsTrue(caravan.Travelling.CurrentKingdom.Equals(kingdomB));
			// ReSharper disable once PossibleNullReferenceException
			Assert.AreEqual(caravan.FoodGoldStore.Food + foodCost, foodFinalCount);
		}

		[Test]
		public void TravelVia_KingdomInactive_Failure()
		{
			IKingdom source = new Kingdom("desc", "first", new[] { m_commodityFactory.Create(GoodsPresets.GEMSTONES) },
				new Location(10, 10), 1001);
			IKingdom inactiveDestination = new Kingdom("desc", "second", new[] { m_commodityFactory.Create(GoodsPresets.OPIUM) },
				new Location(110, 10), 1002);
			// Disabling is the only difference from a valid trip here.
			inactiveDestination.Disable();
			IKingdom[] kingdoms = new[] { source, inactiveDestination };
			
			// The food is large enough that a lack of food cannot explain the exception; only the
			// disabled destination can.
			ITravellingCaravan caravan = new TravellingCaravan(new RouteFactory(kingdoms), FoodGoldStoreFactory.Create(100000, 200),
				source, () => 1d, kingdoms);

			// ReSharper disable once AccessToModifiedClosure
			Assert.Throws<ArgumentException>(() => caravan.TravelVia(new Route(inactiveDestination, 1)));
		}
	}
}
