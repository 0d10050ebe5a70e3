/*
 * Checks that commodity equality and hash codes follow the good alone. Price, quantity and the
 * last constructor argument are varied within each pair and must not change the result.
 */
using NUnit.Framework;

using BRITEVEX.GOTK.Core.Economies.Commodities;
using BRITEVEX.GOTK.Core.Economies.Commodities.Presets;
using BRITEVEX.GOTK.Core.Economies.Goods.Presets;
using BRITEVEX.GOTK.Core.Economies.Prices.Presets;

namespace BRITEVEX.GOTK.Tests.Economies.Commodities
{
	[TestFixture]
	internal sealed class CommodityTests
	{
		[Test]
		public void Equals_AreNotEqual()
		{
			// Both commodities take price and quantity from the opium generators, so any
			// inequality here can only come from the different goods.
			ICommodity commodity1 = new Commodity(
				GoodsPresets.GEMSTONES,
				PricesPresets.Generators[GoodsPresets.OPIUM](GoodsPresets.OPIUM),
				CommodityQuantitiesPresets.Generators[GoodsPresets.OPIUM](),
				0);
			ICommodity commodity2 = new Commodity(
				GoodsPresets.OPIUM,
				PricesPresets.Generators[GoodsPresets.OPIUM](GoodsPresets.OPIUM),
				CommodityQuantitiesPresets.Generators[GoodsPresets.OPIUM](),
				1);
			Assert.IsFalse(commodity1.Equals(commodity2));
			Assert.IsFalse(commodity1.Equals((object)commodity2));
			// Distinct hash codes are asserted as well; this holds for these two goods, though
			// hash codes in general may collide.
			Assert.AreNotEqual(commodity1.GetHashCode(), commodity2.GetHashCode());
		}

		[Test]
		public void Equals_AreEqual()
		{
			// Opium paired with gemstone price and quantity, so equality with the second commodity
			// must ignore everything but the good.
			ICommodity commodity1 = new Commodity(
				GoodsPresets.OPIUM,
				PricesPresets.Generators[GoodsPresets.GEMSTONES](GoodsPresets.GEMSTONES),
				CommodityQuantitiesPresets.Generators[GoodsPresets.GEMSTONES](),
				0);
			ICommodity commodity2 = new Commodity(
				GoodsPresets.OPIUM,
				PricesPresets.Generators[GoodsPresets.OPIUM](GoodsPresets.OPIUM),
				CommodityQuantitiesPresets.Generators[GoodsPresets.OPIUM](),
				1);
			// Both the typed and the object overload of Equals are checked.
			Assert.IsTrue(commodity1.Equals(commodity2));
			Assert.IsTrue(commodity1.Equals((object)commodity2));
			Assert.AreEqual(commodity1.GetHashCode(), commodity2.GetHashCode());
		}
	}
}
