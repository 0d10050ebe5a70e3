/*
 * Checks that a description generator yields no two descriptions that match when case is ignored,
 * up to Constants.KINGDOM_DESCRIPTION_GENERATION_AMOUNT_LIMIT items, and repeats this with ten
 * fresh generators.
 */
using NUnit.Framework;
using BRITEVEX.GOTK.Core.Kingdoms.Descriptions;
using System.Linq;
using System;

namespace BRITEVEX.GOTK.Tests.Kingdoms.Descriptions
{
	[TestFixture]
	internal sealed class DescriptionGeneratorFactoryTests
	{
		// ************************************************************
		#region Methods

		[Test]
		public void Adapt_DescriptionsAreUnique()
		{
			for (int iterations = 0; iterations < 10; ++iterations)
				Helper_GenerateMaxDescriptions_AssertUniqueness();
		}

		private void Helper_GenerateMaxDescriptions_AssertUniqueness()
		{
			var generator = DescriptionGeneratorFactory.Create();
			var generationLimit = Constants.KINGDOM_DESCRIPTION_GENERATION_AMOUNT_LIMIT;
			var descriptions = generator.Take(generationLimit).ToArray();

			// Compares every pair once, with j starting after i, using invariant culture and
			// ignoring case, so descriptions that differ only in letter case count as duplicates.
			for (int i = 0; i < generationLimit - 1; ++i)
			{
				for (int j = i + 1; j < generationLimit; ++j)
				{
					Assert.IsFalse(descriptions[i].Equals(descriptions[j], StringComparison.InvariantCultureIgnoreCase), 
									string.Format("[{0}] EQUALS [{1}]", descriptions[i], descriptions[j]));
				}
			}
		}
		#endregion
	}
}
