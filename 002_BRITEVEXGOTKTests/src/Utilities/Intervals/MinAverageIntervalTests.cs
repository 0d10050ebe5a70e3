/*
 * Checks MinAverageInterval: draws never fall below the minimum, a minimum equal to the average
 * always yields that value, and a minimum above the average makes the constructor throw
 * ArgumentException.
 */
using NUnit.Framework;
using System;
using BRITEVEX.GOTK.Core.Utilities.Intervals;

namespace BRITEVEX.GOTK.Tests.Utilities.Intervals
{
	[TestFixture]
	internal sealed class MinAverageIntervalTests
	{
		#region Methods
		
		[Test]
		public void GetRandomWithin_AtLeastMin()
		{
			var min					= 5;
			var average				= 10;
			var interval			= (IInterval)new MinAverageInterval(min, average);

			for (int i = 0; i < 1000000; ++i)
			{
				var result = interval.GetRandomWithin();

				// Only the lower bound is asserted, because this interval is given by a minimum
				// and an average rather than by a maximum.
				Assert.IsTrue(result >= min);
			}
		}

		[Test]
		public void GetRandomWithin_MinEqualsAverage()
		{
			var min					= 5;
			var average				= 5;
			var interval			= (IInterval)new MinAverageInterval(min, average);

			for (int i = 0; i < 1000000; ++i)
			{
				var result = interval.GetRandomWithin();

				Assert.IsTrue(result == min);
			}
		}

		[Test]
		public void GetRandomWithin_ThrowsWhenMinIsGreaterThanAverage()
		{
			var min					= 10;
			var average				= 5;
			
			Assert.Throws<ArgumentException>(() => new MinAverageInterval(min, average));
		}

		#endregion
	}
}
