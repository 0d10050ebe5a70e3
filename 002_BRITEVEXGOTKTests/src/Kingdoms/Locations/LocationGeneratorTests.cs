/*
 * Checks the generator made for an area: locations taken from it are never within a kingdom radius
 * of each other and always fall inside the area.
 */
using NUnit.Framework;

using BRITEVEX.GOTK.Core.Kingdoms.Locations;
using System.Linq;

namespace BRITEVEX.GOTK.Tests.Kingdoms.Locations
{
	[TestFixture]
	internal sealed class LocationGeneratorTests
	{
		[Test]
		public void Generator_LocationsDontCollide()
		{
			Area area = new Area(
				new Location(x: 0.0, y: 0.0),
				new Location(x: 4000.0, y: 2000.0));
			ILocationGenerator generator = LocationGeneratorFactory.Create(area);
			int locations = 50;

			// Every pair with i < k among the 50 locations is compared once, 1225 pairs in all.
			Location[] allLocations = generator.Take(locations).ToArray();
			for (int i = 0; i < locations - 1; i++)
			{
				for (int k = i + 1; k < locations; k++)
				{
					Assert.Greater(allLocations[i].DistanceTo(allLocations[k]), Constants.KINGDOM_RADIUS);
				}
			}
		}

		[Test]
		public void Generator_LocationsAreWithinBounds()
		{
			// Corners with fractional, non-zero offsets, sampled 5000 times, test the bounds away
			// from the origin.
			Area area = new Area(
				new Location(x: 133700.553, y: 53200.114),
				new Location(x: 2000000.0, y: 100000.0));
			ILocationGenerator generator = LocationGeneratorFactory.Create(area);
			int locations = 5000;

			foreach (Location randomLocation in generator.Take(locations))
			{
				Assert.IsTrue(randomLocation.IsInsideOf(area));
			}
		}
	}
}
