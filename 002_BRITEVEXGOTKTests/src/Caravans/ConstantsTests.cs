/*
 * Guards a tuning rule: food cost per unit of distance times the kingdom radius, taken as the
 * shortest possible trip, must stay at or above 10.0.
 */
using NUnit.Framework;

using BRITEVEX.GOTK.Core.Kingdoms.Locations;

namespace BRITEVEX.GOTK.Tests.Caravans
{
	[TestFixture]
	internal sealed class ConstantsTests
	{
		[Test]
		public void CARAVAN_FOOD_COST_PER_UNIT_OF_DISTANCE_Limit()
		{
			// For example, a cost of 0.5 per unit needs a radius of at least 20.
			Assert.GreaterOrEqual(
				Core.Caravans.Constants.CARAVAN_FOOD_COST_PER_UNIT_OF_DISTANCE *
				Core.Kingdoms.Locations.Constants.KINGDOM_RADIUS,
				10.0,
				message: "Assuming minimum travel distance is as long as kingdom radius, then the lowest travel cost " +
					"should to be at least 10.0 to prevent possible rounding inconsistencies after the application " +
					"of upgrade reductions (horses, etc.) " );
		}
	}
}
