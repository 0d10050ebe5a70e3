/*
 * Checks that a single-value interval returns its one value on each of a million random draws.
 */
using NUnit.Framework;

using BRITEVEX.GOTK.Core.Utilities.Intervals;

namespace BRITEVEX.GOTK.Tests.Utilities.Intervals
{
	[TestFixture]
	internal sealed class SingleValueIntervalTests
	{
		[Test]
		public void GetRandomWithin_ReturnsRightValue()
		{
			int expected = 1337;
			IInterval interval = new SingleValueInterval(expected);

			for (int i = 0; i < 1000000; i++)
			{
				Assert.IsTrue(expected == interval.GetRandomWithin());
			}
		}
	}
}
