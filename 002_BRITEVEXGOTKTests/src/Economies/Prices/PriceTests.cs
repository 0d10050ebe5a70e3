/*
 * Tests Price, which keeps a current value inside ModifiablePriceBoundaries and starts from an
 * IInterval. Each test builds a fresh price and checks its value at construction or after repeated
 * AttemptToFluctuate calls. The value must stay within the bounds, must take many distinct values
 * when the range is wide, and must stay 0 when both bounds are 0.
 */
using NUnit.Framework;
using System;
using BRITEVEX.GOTK.Core.Economies.Prices;
using BRITEVEX.GOTK.Core.Utilities.Intervals;
using System.Collections.Generic;

namespace BRITEVEX.GOTK.Tests.Economies.Prices
{
	[TestFixture]
	internal sealed class PriceTests
	{
		// ************************************************************
		#region Methods
		
		[Test]
		public void CurrentValue_ValueStaysWithinBounds_AtInitialization()
		{
			// Seeded from the clock, so each run draws different intervals.
			var random	= new Random((int)DateTime.Now.Ticks);

			for (int i = 0; i < 1000000; ++i)
			{
				var min			= random.Next(10);
				// Next(11, 20) gives 11 to 19 and Next(10) gives 0 to 9, so the midpoint always
				// exceeds the minimum and MinAverageInterval accepts the pair.
				var midpoint	= random.Next(11, 20);
				var boundMin	= 1;
				var boundMax	= 2000;
				var interval	= (IInterval)new MinAverageInterval(min, midpoint);
				var boundaries	= (IModifiablePriceBoundaries)new ModifiablePriceBoundaries(boundMin, boundMax);
				var price		= (IPrice)new Price(boundaries, interval);
				
				Helper_AssertValueWithinBounds(price, boundMin, boundMax);
			}
		}

		[Test]
		public void AttemptToFluctuate_ValueStaysWithinBounds()
		{
			var random = new Random((int)DateTime.Now.Ticks);

			for (int i = 0; i < 200; ++i)
			{
				var min			= random.Next(10);
				var midpoint	= random.Next(11, 20);
				var boundMin	= 1;
				var boundMax	= 200;
				var interval	= (IInterval)new MinAverageInterval(min, midpoint);
				var boundaries	= (IModifiablePriceBoundaries)new ModifiablePriceBoundaries(boundMin, boundMax);
				var price		= (IPrice)new Price(boundaries, interval);

				// Bounds are checked after every single step, so a value that leaves the range
				// briefly and then returns is still caught.
				for (int fluctuations = 0; fluctuations < 20000; ++fluctuations)
				{
					price.AttemptToFluctuate();
					Helper_AssertValueWithinBounds(price, boundMin, boundMax);
				}
			}
		}

		[Test]
		public void AttemptToFluctuate_ValueActuallyFluctuates()
		{
			var random = new Random((int)DateTime.Now.Ticks);

			for (int i = 0; i < 200; ++i)
			{
				var boundMin			= 1;
				var boundMax			= 200000;
				var interval			= (IInterval)new SingleValueInterval(1);
				var boundaries			= (IModifiablePriceBoundaries)new ModifiablePriceBoundaries(boundMin, boundMax);
				var price				= (IPrice)new Price(boundaries, interval);
				var fluctuationsToMake	= 20000;
				var values				= new HashSet<int>();

				for (int fluctuations = 0; fluctuations < fluctuationsToMake; ++fluctuations)
				{
					price.AttemptToFluctuate();

					if (!values.Contains(price.CurrentValue))
						values.Add(price.CurrentValue);
				}

				// With 20000 steps the price must reach more than 2000 distinct values; a value
				// that stays near its start would fail this.
				Assert.IsTrue(values.Count > fluctuationsToMake / 10);
			}
		}

		[Test]
		public void AttemptToFluctuate_ZeroesHandledWell()
		{
			var random = new Random((int)DateTime.Now.Ticks);
			// Both bounds are 0 while the interval yields 1, so the test expects the bounds to
			// override the starting interval on every step.
			var boundMin			= 0;
			var boundMax			= 0;
			var interval			= (IInterval)new SingleValueInterval(1);
			var boundaries			= (IModifiablePriceBoundaries)new ModifiablePriceBoundaries(boundMin, boundMax);
			var price				= (IPrice)new Price(boundaries, interval);
			var fluctuationsToMake	= 20000;

			for (int fluctuations = 0; fluctuations < fluctuationsToMake; ++fluctuations)
			{
				price.AttemptToFluctuate();

				Assert.IsTrue(price.CurrentValue == 0);
			}
		}
		private void Helper_AssertValueWithinBounds(IPrice p, int min, int max)
		{
			Assert.IsTrue(p.CurrentValue >= min);
			Assert.IsTrue(p.CurrentValue <= max);
		}
		#endregion
	}
}
