/*
 * Checks that BoundaryInclusiveInterval draws stay within min and max inclusive, that equal bounds
 * always yield that one value, and that a min above max makes the constructor throw
 * ArgumentException.
 */
using NUnit.Framework;
using System;
using BRITEVEX.GOTK.Core.Utilities.Intervals;

namespace BRITEVEX.GOTK.Tests.Utilities.Intervals
{
	[TestFixture]
	internal sealed class BoundaryInclusiveIntervalTests
	{
		#region Methods

		[Test]
		public void GetRandomWithin_StaysWithinBounds()
		{
			var min			= 5;
			var max			= 10;
			var interval	= (IInterval)new BoundaryInclusiveInterval(min, max);

			for (int i = 0; i < 1000000; ++i)
			{
				var result = interval.GetRandomWithin();

				Assert.IsTrue(result >= min);
				Assert.IsTrue(result <= max);
			}
		}

		[Test]
		public void GetRandomWithin_BoundsAreReturned()
		{
			var min = 5;
			var max = 5;
			// With min and max both 5, the only allowed draw is 5, which shows that both ends of
			// the interval can be returned.
			var interval = (IInterval)new BoundaryInclusiveInterval(min, max);

			for (int i = 0; i < 100000; ++i)
			{
				var result = interval.GetRandomWithin();

				Assert.IsTrue(result == min);
				Assert.IsTrue(result == max);
			}
		}

		[Test]
		public void GetRandomWithin_ThrowsWhenMinIsGreaterThanMax()
		{
			var min		= 10;
			var max		= 5;

			Assert.Throws<ArgumentException>(() => new BoundaryInclusiveInterval(min, max));
		}
		#endregion
	}
}
