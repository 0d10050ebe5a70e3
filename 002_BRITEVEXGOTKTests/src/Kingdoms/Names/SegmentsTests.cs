/*
 * Checks that within Prefix plus Middle, and within Middle plus Suffix, no name segment is a
 * prefix of another, ignoring case.
 */
using System;
using System.Linq;

using NUnit.Framework;

using BRITEVEX.GOTK.Core.Kingdoms.Names;

namespace BRITEVEX.GOTK.Tests.Kingdoms.Names
{
	[TestFixture]
	internal sealed class SegmentsTests
	{
		[Test]
		public void NoTwoSegmentsBeginTheSameWay_PrefixMiddle()
		{
			string[] all = Segments.Prefix.Concat(Segments.Middle).Select(x => x.ToLowerInvariant()).ToArray();
			RunTestAndAssert(all);
		}

		[Test]
		public void NoTwoSegmentsBeginTheSameWay_MiddleSuffix()
		{
			string[] all = Segments.Middle.Concat(Segments.Suffix).Select(x => x.ToLowerInvariant()).ToArray();
			RunTestAndAssert(all);
		}

		private void RunTestAndAssert(string[] all)
		{
			// Each pair is checked in both directions, so "ka" against "kar" fails whichever comes
			// first, and two equal segments fail as well.
			for (int i = 0; i < all.Length - 1; i++)
			{
				for (int k = i + 1; k < all.Length; k++)
				{
					Assert.IsFalse(
						all[i].StartsWith(all[k]),
						$"{all[i]} starts with {all[k]}");
					Assert.IsFalse(
						all[k].StartsWith(all[i]),
						$"{all[k]} starts with {all[i]}");
				}
			}
		}
	}
}
