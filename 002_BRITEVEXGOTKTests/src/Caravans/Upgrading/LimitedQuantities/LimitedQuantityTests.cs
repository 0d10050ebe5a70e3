/*
 * Checks that LimitedQuantity.Add throws ArgumentException for any sum above the limit, and
 * otherwise raises CurrentValue by exactly the added amount.
 */
using System;

using NUnit.Framework;

using BRITEVEX.GOTK.Core.Caravans.Upgrading.LimitedQuantities;

namespace BRITEVEX.GOTK.Tests.Caravans.Upgrading.LimitedQuantities
{
	[TestFixture]
	internal sealed class LimitedQuantityTests
	{
		/// <summary>
		/// Each case has initial plus amount above the limit, e.g. 0 + 1 &gt; 0 and 99 + 1 &gt; 99.
		/// </summary>
		[TestCase(0, 100, 101)]
		[TestCase(99, 99, 1000)]
		[TestCase(0, 0, 1)]
		[TestCase(0, 1, 2)]
		[TestCase(99, 99, 1)]
		public void Add_PassesLimit(int initial, int limit, int addAmount)
		{
			ILimitedQuantity quantity = new LimitedQuantity(initial, limit);
			Assert.Throws<ArgumentException>(() => quantity.Add(addAmount));
		}

		/// <summary>
		/// Sums equal to the limit succeed, as 0 + 2 with limit 2 shows, so the limit is inclusive.
		/// </summary>
		[TestCase(0, 1, 1)]
		[TestCase(0, 100, 50)]
		[TestCase(0, 2, 2)]
		[TestCase(99, 100, 1)]
		[TestCase(0, 2, 1)]
		public void Add_Success(int initial, int limit, int addAmount)
		{
			ILimitedQuantity quantity = new LimitedQuantity(initial, limit);
			quantity.Add(addAmount);
			Assert.AreEqual(initial + addAmount, quantity.CurrentValue);
		}
	}
}
