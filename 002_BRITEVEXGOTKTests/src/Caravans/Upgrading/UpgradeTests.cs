/*
 * Tests Upgrade's pricing and equality. Pricing must reject a quantity of zero or less and
 * otherwise multiply the unit price by the quantity. Two upgrades count as equal when their
 * UpgradeType matches, even if their other constructor arguments differ.
 */
using System;

using NUnit.Framework;

using BRITEVEX.GOTK.Core.Caravans.Upgrading;
using BRITEVEX.GOTK.Core.Caravans.Upgrading.LimitedQuantities;

namespace BRITEVEX.GOTK.Tests.Caravans.Upgrading
{
	[TestFixture]
	internal sealed class UpgradeTests
	{
		/// <summary>
		/// Zero and a negative amount are both outside the valid range, and each must throw.
		/// </summary>
		[TestCase(0), TestCase(-1)]
		public void CalculatePriceFor_InvalidAmount(int amount)
		{
			// ReSharper disable once AccessToModifiedClosure
			IUpgrade upgrade = new Upgrade(1, UpgradeType.PurebredHorses, 10, new LimitedQuantity(20), String.Empty,
				String.Empty);

			// ReSharper disable once AccessToModifiedClosure
			Assert.Throws<ArgumentException>(() => upgrade.CalculatePriceForQuantity(amount));
		}

		[Test]
		public void CalculatePriceFor_Success()
		{
			int initialPrice = 13;
			// 21 is above the 20 passed to LimitedQuantity, yet the expected price of 13 × 21 =
			// 273 shows that this limit does not cap the price.
			int amount = 21;
			IUpgrade upgrade = new Upgrade(1, UpgradeType.PurebredHorses, initialPrice, new LimitedQuantity(20),
				String.Empty, 
				String.Empty);

			Assert.AreEqual(initialPrice*amount, upgrade.CalculatePriceForQuantity(amount));
		}

		[Test]
		public void Equals_AreEqual()
		{
			IUpgrade upgradeA = new Upgrade(1, UpgradeType.PurebredHorses, 10, new LimitedQuantity(20), String.Empty, 
				String.Empty);
			IUpgrade upgradeB = new Upgrade(2, UpgradeType.PurebredHorses, 13, new LimitedQuantity(29), String.Empty, 
				String.Empty);

			// The Ids, prices and quantities differ, so equality here can rest only on the shared
			// PurebredHorses type.
			Assert.IsTrue(upgradeA.Equals(upgradeB));
		}

		[Test]
		public void Equals_AreNotEqual()
		{
			IUpgrade upgradeA = new Upgrade(1, UpgradeType.Swordsmen, 10, new LimitedQuantity(20), String.Empty, 
				String.Empty);
			IUpgrade upgradeB = new Upgrade(2, UpgradeType.PurebredHorses, 10, new LimitedQuantity(20), String.Empty, 
				String.Empty);

			// Same Id layout and same other arguments as above, but a different type, so the
			// upgrades must compare unequal.
			Assert.IsFalse(upgradeA.Equals(upgradeB));
		}
	}
}
