/*
 * Tests that GOTKRandom is deterministic for a given seed and step value. For each of Next(),
 * Next(max) and Next(min, max), two generators with the same seed and the same number of
 * IncrementStepValue calls must return the same first value. A different step count or a different
 * seed must change that value. Each instance is built through reflection from a non-public
 * constructor.
 */
using System.Reflection;
using NUnit.Framework;
using BRITEVEX.GOTK.Core.Utilities.GOTKRandom;

namespace BRITEVEX.GOTK.Tests.Utilities.GOTKRandom
{
	[TestFixture]
	internal sealed class GOTKRandomTests
	{
		#region Methods
		[Test]
		public void Next_int_SameSeed_DifferentStepValues_DifferentReturnedValues()
		{
			// The same fixed seed is used for both generators, so only the step value differs
			// between the two draws.
			var random = this.MakeRandom(1337);
			var result1 = random.Next(1000);
			random = this.MakeRandom(1337);
			// One extra step before drawing, against none for the first result.
			random.IncrementStepValue();
			var result2 = random.Next(1000);

			Assert.AreNotEqual(result1, result2);
		}

		[Test]
		public void Next_int_int_SameSeed_DifferentStepValues_DifferentReturnedValues()
		{
			var random = this.MakeRandom(1337);
			var result1 = random.Next(1000, 2000);
			random = this.MakeRandom(1337);
			random.IncrementStepValue();
			var result2 = random.Next(1000, 2000);

			Assert.AreNotEqual(result1, result2);
		}

		[Test]
		public void Next_SameSeed_DifferentStepValues_DifferentReturnedValues()
		{
			var random = this.MakeRandom(1337);
			var result1 = random.Next();
			random = this.MakeRandom(1337);
			random.IncrementStepValue();
			var result2 = random.Next();

			Assert.AreNotEqual(result1, result2);
		}

		[Test]
		public void Next_int_SameSeed_SameStepValues_SameReturnedValues()
		{
			var random = this.MakeRandom(1337);
			// Both generators take exactly one step, so their states should match and so should
			// their draws.
			random.IncrementStepValue();
			var result1 = random.Next(1000);
			random = this.MakeRandom(1337);
			random.IncrementStepValue();
			var result2 = random.Next(1000);

			Assert.AreEqual(result1, result2);
		}

		[Test]
		public void Next_int_int_SameSeed_SameStepValues_SameReturnedValues()
		{
			var random = this.MakeRandom(1337);
			random.IncrementStepValue();
			var result1 = random.Next(1000, 2000);
			random = this.MakeRandom(1337);
			random.IncrementStepValue();
			var result2 = random.Next(1000, 2000);

			Assert.AreEqual(result1, result2);
		}

		[Test]
		public void Next_SameSeed_SameStepValues_SameReturnedValues()
		{
			var random = this.MakeRandom(1337);
			random.IncrementStepValue();
			var result1 = random.Next();
			random = this.MakeRandom(1337);
			random.IncrementStepValue();
			var result2 = random.Next();

			Assert.AreEqual(result1, result2);
		}


		[Test]
		public void Next_int_DifferentSeed_DifferentReturnedValues()
		{
			// Seeds 0 and 1 with no steps, so only the seed separates the two draws.
			var random = this.MakeRandom(0);
			var result1 = random.Next(1000);
			random = this.MakeRandom(1);
			var result2 = random.Next(1000);

			Assert.AreNotEqual(result1, result2);
		}

		[Test]
		public void Next_int_int_DifferentSeed_DifferentReturnedValues()
		{
			var random = this.MakeRandom(1337);
			var result1 = random.Next(1000, 2000);
			random = this.MakeRandom(22222);
			var result2 = random.Next(1000, 2000);

			Assert.AreNotEqual(result1, result2);
		}

		[Test]
		public void Next_DifferentSeed_DifferentReturnedValues()
		{
			var random = this.MakeRandom(1337);
			var result1 = random.Next();
			random = this.MakeRandom(1222);
			var result2 = random.Next();

			Assert.AreNotEqual(result1, result2);
		}

		/// <summary>
		/// Finds the non-public instance constructors and invokes the first with the seed, so it
		/// depends on that constructor taking a single int; if a different non-public constructor
		/// were listed first, every test here would break.
		/// </summary>
		private BRITEVEX.GOTK.Core.Utilities.GOTKRandom.GOTKRandom MakeRandom(int seed)
		{
			var constructor = typeof(BRITEVEX.GOTK.Core.Utilities.GOTKRandom.GOTKRandom).GetConstructors(BindingFlags.NonPublic | BindingFlags.Instance)[0];
			var result		= (BRITEVEX.GOTK.Core.Utilities.GOTKRandom.GOTKRandom)constructor.Invoke(new object[] { seed });

			return result;
		}
		#endregion
	}
}
