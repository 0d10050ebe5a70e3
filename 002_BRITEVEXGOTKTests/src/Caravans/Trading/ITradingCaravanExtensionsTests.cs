/*
 * Checks when ITradingCaravanExtensions.CanTrade lets a trading caravan trade a commodity. Each
 * test builds a TradingCaravan from an inventory array and makes a commodity from a goods preset
 * or from a zero-priced helper. The tests expect true only when there is one matching inventory
 * entry, and false for a missing good, a doubled entry or a price that is not positive.
 */
using NUnit.Framework;
using BRITEVEX.GOTK.Core.Economies.Commodities;
using BRITEVEX.GOTK.Core.Economies.Goods;
using BRITEVEX.GOTK.Core.Economies.Goods.Presets;
using BRITEVEX.GOTK.Core.Caravans.Trading;
using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
using BRITEVEX.GOTK.Tests.Economies.Commodities;

namespace BRITEVEX.GOTK.Tests.Caravans.Trading
{
	[TestFixture]
	internal sealed class ITradingCaravanExtensionsTests
	{
		#region Fields
		/// <summary>
		/// Rebuilt in SetUp before every test, so no factory state carries over from one test to
		/// the next.
		/// </summary>
		private ICommodityFactory m_commodityFactory;
		private IInventoryItemFactory m_inventoryItemFactory;
		#endregion
		// ************************************************************
		#region Methods

		[SetUp]
		public void SetUp()
		{
			this.m_commodityFactory = CommodityFactoryFactory.Create();
			this.m_inventoryItemFactory = InventoryItemFactoryFactory.Create();
		}

		[Test]
		public void CanTrade_NotInInventory()
		{
			// The caravan holds only gemstones while the commodity is opium, so no inventory entry
			// matches.
			var trader				= (ITradingCaravan)new TradingCaravan(foodGoldStore: null,
																		  inventory: new IInventoryItem[] { this.m_inventoryItemFactory.Create(GoodsPresets.GEMSTONES) });
			var commodity			= this.m_commodityFactory.Create(GoodsPresets.OPIUM);

			var result				= ITradingCaravanExtensions.CanTrade(trader, commodity);

			Assert.IsFalse(result);
		}

		[Test]
		public void CanTrade_DuplicateInventory()
		{
			// Two separate gemstone entries for the same good; the expected false means a
			// duplicated entry blocks trading rather than counting as a match.
			var trader				= (ITradingCaravan)new TradingCaravan(foodGoldStore:	null,
																		  inventory:			new IInventoryItem[] { this.m_inventoryItemFactory.Create(GoodsPresets.GEMSTONES),
																																					  this.m_inventoryItemFactory.Create(GoodsPresets.GEMSTONES)});
			var commodity			= this.m_commodityFactory.Create(GoodsPresets.GEMSTONES);

			var result				= ITradingCaravanExtensions.CanTrade(trader, commodity);

			Assert.IsFalse(result);
		}

		[Test]
		public void CanTrade_Success()
		{
			var trader = (ITradingCaravan)new TradingCaravan(foodGoldStore: null,
															  inventory: new IInventoryItem[] { this.m_inventoryItemFactory.Create(GoodsPresets.GEMSTONES) });
			var commodity = this.m_commodityFactory.Create(GoodsPresets.GEMSTONES);

			var result = ITradingCaravanExtensions.CanTrade(trader, commodity);

			Assert.IsTrue(result);
		}
		
		[Test]
		public void CanTrade_PriceIsNotPositive()
		{
			// Opium priced at zero, built by a test helper instead of the commodity factory.
			var commodity			= ZeroPricedCommodityCreator.Create(MaterialType.Opium);
			var inventoryItems		= new IInventoryItem[] { this.m_inventoryItemFactory.Create(GoodsPresets.GEMSTONES) };
			var trader				= (ITradingCaravan)new TradingCaravan(foodGoldStore:	null,
																		  inventory:			inventoryItems);

			var result				= ITradingCaravanExtensions.CanTrade(trader, commodity);

			Assert.IsFalse(result);
		}
		#endregion
	}
}
