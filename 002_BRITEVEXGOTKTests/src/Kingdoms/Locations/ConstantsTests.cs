/*
 * Guards the kingdom radius at no less than 10.0; the caravan cost test and the location spacing
 * test build on it.
 */
using NUnit.Framework;

using BRITEVEX.GOTK.Core.Kingdoms.Locations;

namespace BRITEVEX.GOTK.Tests.Kingdoms.Locations
{
	[TestFixture]
	internal sealed class ConstantsTests
	{
		[Test]
		public void KINGDOM_RADIUS_Limit()
		{
			Assert.GreaterOrEqual(
				Core.Kingdoms.Locations.Constants.KINGDOM_RADIUS,
				10.0,
				message: "KINGDOM_RADIUS should to be at least 10.0 to prevent possible rounding inconsistencies");
		}
	}
}
