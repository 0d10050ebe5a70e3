/*
 * Tests the world-map caravan wrapper on a core stack built by FullStackCreator. SetUp rebuilds
 * the stack and a new wrapper before each test, and the fluctuation delegate only counts its calls
 * in m_fluctuations. One test empties the food store and checks that a trip is refused. The other
 * funds a trip, steps Run until IsTravelling turns false, then checks the halfway and fluctuation
 * counts and the final map point.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using NUnit.Framework;
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Economies;
using BRITEVEX.GOTK.Core.Kingdoms;
using BRITEVEX.GOTK.GUI.CoreExtensions.Caravans;
using BRITEVEX.GOTK.Tests.TestHelpers;

namespace BRITEVEX.GOTK.Tests.GUI
{
	/// <summary>
	/// The trip on the world map: the core move happens at once, the walk on the map frame by
	/// frame, with one halfway call and one fluctuation on arrival.
	/// </summary>
	[TestFixture]
	internal sealed class FreeRangeCaravanTests
	{
		private ICaravan m_core;
		private IEnumerable<IKingdom> m_kingdoms;
		private int m_fluctuations;
		private IFreeRangeCaravan m_caravan;

		[SetUp]
		public void SetUp()
		{
			// The economy that comes out is not used by these tests.
			FullStackCreator.CreateStack(5, out IEconomy economy, out m_core, out m_kingdoms);
			m_fluctuations = 0;
			m_caravan = new FreeRangeCaravan(m_core, () => m_fluctuations++);
		}

		[Test]
		public void BeginTravelling_KingdomOutOfReach_NothingHappens()
		{
			var start = m_core.Travelling.CurrentKingdom;
			// The test counts on an empty food store putting every other kingdom out of reach.
			m_core.FoodGoldStore.ConsumeFood(m_core.FoodGoldStore.Food);

			m_caravan.BeginTravelling(m_kingdoms.First(x => !x.Equals(start)));

			Assert.IsFalse(m_caravan.IsTravelling);
			Assert.AreEqual(start, m_core.Travelling.CurrentKingdom);
		}

		[Test]
		public void Run_CallsHalfwayOnce_ThenArrivesAndFluctuatesOnce()
		{
			// The large deposit, turned into food, makes the first reachable route affordable.
			m_core.FoodGoldStore.Deposit(1000000);
			m_core.FoodGoldStore.PurchaseFood(100000);
			var route = m_core.Travelling.GetReachableRoutes().First();
			var food = m_core.FoodGoldStore.Food;
			m_caravan.BeginTravelling(route.Destination);
			// The food cost is taken as soon as the trip begins, before any Run call.
			Assert.AreEqual(food - route.FoodCostToDestination, m_core.FoodGoldStore.Food);

			int halfway = 0;
			int frames = 0;
			// The 100000-frame cap ends the loop if the caravan never arrives.
			while (m_caravan.IsTravelling && frames < 100000)
			{
				m_caravan.Run(() => halfway++);
				frames++;
				// This sum is 0 while travelling and m_fluctuations - 1 after arrival, so no
				// fluctuation may fire on the road and exactly one on the arrival frame.
				Assert.AreEqual(0, m_fluctuations + (m_caravan.IsTravelling ? 0 : -1));
			}

			// One more Run after arrival must fire neither the halfway callback nor another
			// fluctuation.
			m_caravan.Run(() => halfway++);
			Assert.AreEqual(1, halfway);
			Assert.AreEqual(1, m_fluctuations);
			// TravellingLocation is a Point, so the destination's coordinates are rounded before
			// comparing.
			Assert.AreEqual(new Point((int)System.Math.Round(route.Destination.Location.X), (int)System.Math.Round(route.Destination.Location.Y)), m_caravan.TravellingLocation);
		}
	}
}
