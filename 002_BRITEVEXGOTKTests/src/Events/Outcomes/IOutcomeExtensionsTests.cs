/*
 * Checks that IOutcomeExtensions.HasAnyChanges reports false for an outcome with empty inventory
 * and upgrade arrays and a default FoodGoldOutcome, and true when any one of those three parts is
 * not empty.
 */
using NUnit.Framework;
using BRITEVEX.GOTK.Core.Events.Outcomes;

namespace BRITEVEX.GOTK.Tests.Events.Outcomes
{
	[TestFixture]
	internal sealed class IOutcomeExtensionsTests
	{
		#region Methods
		
		[Test]
		public void HasAnyChanges_False()
		{
			var outcome = (IOutcome)new Outcome(new IInventoryOutcome[]	{ },
												new IUpgradeOutcome[]	{ },
												new FoodGoldOutcome(),
												"desc",
												Perception.Neutral);

			Assert.AreEqual(false, outcome.HasAnyChanges());
		}

		[Test]
		public void HasAnyChanges_Inventory_True()
		{
			// A one-element array whose only entry is null; the expected true means the array's
			// length alone counts as a change.
			var outcome = (IOutcome)new Outcome(new IInventoryOutcome[1],
												new IUpgradeOutcome[]	{ },
												new FoodGoldOutcome(),
												"desc",
												Perception.Neutral);

			Assert.AreEqual(true, outcome.HasAnyChanges());
		}

		[Test]
		public void HasAnyChanges_Upgrade_True()
		{
			var outcome = (IOutcome)new Outcome(new IInventoryOutcome[] { },
												new IUpgradeOutcome[1],
												new FoodGoldOutcome(),
												"desc",
												Perception.Neutral);

			Assert.AreEqual(true, outcome.HasAnyChanges());
		}

		[Test]
		public void HasAnyChanges_FoodGold_True()
		{
			// Non-default food and gold amounts, unlike the parameterless FoodGoldOutcome used in
			// the no-change case.
			var outcome = (IOutcome)new Outcome(new IInventoryOutcome[] { },
												new IUpgradeOutcome[] { },
												new FoodGoldOutcome(1, 2),
												"desc",
												Perception.Neutral);

			Assert.AreEqual(true, outcome.HasAnyChanges());
		}
		#endregion
	}
}
