/*
 * Exercises the economy's two periodic updates on commodities made through
 * economy.CreateCommodity. FluctuatePrices must not throw on an empty economy and must eventually
 * move every commodity's price. ReplenishQuantities must refill commodities that were sold down to
 * zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using NUnit.Framework;

using BRITEVEX.GOTK.Core.Economies;
using BRITEVEX.GOTK.Core.Economies.Commodities;
using BRITEVEX.GOTK.Core.Economies.Goods;
using BRITEVEX.GOTK.Core.Economies.Goods.Presets;
using BRITEVEX.GOTK.Core.Utilities.DataStructures;

namespace BRITEVEX.GOTK.Tests.Economies
{

	[TestFixture]
	internal sealed class EconomyTests
	{
		[Test]
		public void FluctuatePrices_NoCommodities()
		{
			IEconomy economy = EconomyFactory.Create();
			Assert.DoesNotThrow(() => economy.FluctuatePrices());
		}

		[Test]
		public void FluctuatePrices_PricesChange_AcrossMultipleGoods()
		{
			int commoditiesPerGood = 1000;
			IEconomy economy = EconomyFactory.Create();
			IGood good1 = economy.Goods.First();
			IGood good2 = economy.Goods.Skip(1).First();
			// Good1 commodities fill the first half of these arrays and good2 the second, so index
			// k in commodities, prices and didFluctuate always refers to the same commodity.
			ICommodity[] commodities = new ICommodity[commoditiesPerGood * 2];
			int[] prices = new int[commoditiesPerGood * 2];
			bool[] didFluctuate = new bool[commoditiesPerGood * 2];

			for (int i = 0; i < commoditiesPerGood; i++)
			{
				commodities[i] = economy.CreateCommodity(good1);
				prices[i] = commodities[i].Price.CurrentValue;

				commodities[commoditiesPerGood + i] = economy.CreateCommodity(good2);
				prices[commoditiesPerGood + i] = commodities[commoditiesPerGood + i].Price.CurrentValue;
			}

			// A flag is set once a price differs from its start after any of the 1000 rounds; a
			// later return to the start does not clear it.
			for (int i = 0; i < 1000; i++)
			{
				economy.FluctuatePrices();
				for (int k = 0; k < commoditiesPerGood * 2; k++)
				{
					if (prices[k] != commodities[k].Price.CurrentValue)
					{
						didFluctuate[k] = true;
					}
				}
			}

			// Passes only if every one of the 2000 commodities moved at least once.
			Assert.IsFalse(didFluctuate.Any(x => !x));
		}

		[Test]
		public void ReplenishQuantities_QuantitiesIncrease_AcrossMultipleCommodities()
		{
			const int COMMODITIES = 1000;
			const int CYCLES = 10000;

			IEconomy economy = EconomyFactory.Create();
			IGood good = economy.Goods.First();
			Func<ICommodity> getCommodity = () => economy.CreateCommodity(good);
			List<ICommodity> allCommodities = EnumerableGeneration.Repeat(getCommodity, COMMODITIES).ToList();

			// Sells the whole stock of each commodity so every quantity starts at zero; already
			// empty ones are skipped.
			foreach (ICommodity commodity in allCommodities)
			{
				if (commodity.Quantity.CurrentValue == 0)
				{
					continue;
				}

				commodity.Quantity.Sell(commodity.Quantity.CurrentValue);
			}

			// After 10000 replenish cycles each commodity must hold a positive quantity.
			for (int i = 0; i < CYCLES; i++)
			{
				economy.ReplenishQuantities();
			}

			Assert.IsTrue(allCommodities.All(x => x.Quantity.CurrentValue > 0));

		}
	}
}
