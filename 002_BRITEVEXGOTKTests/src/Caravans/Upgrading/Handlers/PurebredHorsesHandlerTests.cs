/*
 * Tests that PurebredHorsesHandler returns its base cost unchanged when no upgrades are given, and
 * lowers the cost by one percent for each unit of a PurebredHorses upgrade's quantity.
 */
using System;
using System.Linq;

using NUnit.Framework;

using BRITEVEX.GOTK.Core.Caravans.Upgrading;
using BRITEVEX.GOTK.Core.Caravans.Upgrading.Handlers;
using BRITEVEX.GOTK.Core.Caravans.Upgrading.LimitedQuantities;

namespace BRITEVEX.GOTK.Tests.Caravans.Upgrading.Handlers
{
	[TestFixture]
	internal sealed class PurebredHorsesHandlerTests
	{
		[Test]
		public void GetModifiedValue_NoMatchingUpgrades()
		{
			double baseCost = 13.05;
			PurebredHorsesHandler upgradeHandler = new PurebredHorsesHandler(baseCost, Enumerable.Empty<IUpgrade>());

			Assert.AreEqual(baseCost, upgradeHandler.GetModifiedValue());
		}

		[TestCase(1), TestCase(5)]
		public void GetModifiedValue_MatchedUpgrade(int upgradeQuantity)
		{
			IUpgrade upgradeA = new Upgrade(1, UpgradeType.SteelLocks, 10, new LimitedQuantity(20), String.Empty, 
				String.Empty);
			IUpgrade upgradeB = new Upgrade(2, UpgradeType.PurebredHorses, 10, new LimitedQuantity(upgradeQuantity, 20),
				String.Empty, 
				String.Empty);
			double baseCost = 13.05;
			PurebredHorsesHandler upgradeHandler = new PurebredHorsesHandler(baseCost, new[] { upgradeA, upgradeB });

			// For example, a quantity of 5 gives a modifier of 0.95, so the expected value is
			// 13.05 × 0.95; a quantity of 1 gives 0.99.
			double expectedModifier = 1 - 0.01*upgradeQuantity;
			// The SteelLocks upgrade in the list must not affect the result; only the
			// PurebredHorses type counts.
			Assert.AreEqual(baseCost*expectedModifier, upgradeHandler.GetModifiedValue());
		}
	}
}
