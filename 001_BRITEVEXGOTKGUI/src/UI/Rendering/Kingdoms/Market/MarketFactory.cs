namespace BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.Market
{
    using System;
    using BRITEVEX.GOTK.GUI.CoreExtensions.Caravans;
    using BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms.Adapter;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.FoodPurchasing;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.Inventory;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Dialogs;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Goods;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Prices;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.BuyMax;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.BuySell;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.Commodities;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.Influence;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.Detailed;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.SellAll;
    using BRITEVEX.GOTK.GUI.UI.Rendering.PriceIntervals;
    using Microsoft.Xna.Framework;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.BuyMax.BuyMaxSet;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.BuySell.BuySellSet;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.SellAll.SellAllSet;
    using BRITEVEX.GOTK.GUI.UI.Rendering.PriceIntervals.PriceIntervalSet;

    /// <summary>
    /// Provides a method of creating a kingdom market view.
    /// </summary>
    internal static class MarketFactory
    {
        /// <summary>
        /// Creates a kingdom market view.
        /// </summary>
        /// <param name="sellAllFactory">
        /// A factory for the creation of sell all buttons.
        /// </param>
        /// <param name="foodPurchasingFactory">
        /// A factory for the creation of food purchasing.
        /// </param>
        /// <param name="kingdomFactory">
        /// A factory for the creation of kingdoms..
        /// </param>
        /// <param name="goodFactory">
        /// A factory for the creation of goods.
        /// </param>
        /// <param name="priceFactory">
        /// A factory for the creation of prices.
        /// </param>
        /// <param name="dialogFactory">
        /// A factory for the creation of dialogs.
        /// </param>
        /// <param name="buySellFactory">
        /// A factory for the creation of the buy and sell buttons.
        /// </param>
        /// <param name="close">
        /// A delegate for the closing of the kingdom.
        /// </param>
        /// <param name="caravan">
        /// The caravan for whom we're selling goods.
        /// </param>
        /// <param name="inventoryFactory">
        /// A factory for the creation of inventories.
        /// </param>
        /// <param name="tradedCommoditiesFactory">
        /// A factory for the creation of traded commodities.
        /// </param>
        /// <param name="kingdomAdapter">
        /// An adapter for kingdoms.
        /// </param>
        /// <param name="buyMaxFactory">
        /// A factory for the creation of buy maximum buttons.
        /// </param>
        /// <param name="influenceFactory">
        /// A factory for the creation of influence diplays.
        /// </param>
        /// <param name="priceIntervalFactory">
        /// A factory for the creation of price intervals.
        /// </param>
        /// <returns>
        /// The renderer.
        /// </returns>
        internal static IRenderable Create
        (
            ISellAllFactory sellAllFactory,
            IFoodPurchasingFactory foodPurchasingFactory,
            IDetailedKingdomFactory kingdomFactory,
            IGoodFactory goodFactory,
            IPriceFactory priceFactory,
            IDialogFactory dialogFactory,
            IBuySellFactory buySellFactory,
            Action close,
            IFreeRangeCaravan caravan,
            IInventoryFactory inventoryFactory,
            ITradedCommoditiesFactory tradedCommoditiesFactory,
            IKingdomToVisibleKingdomAdapter kingdomAdapter,
            IBuyMaxFactory buyMaxFactory,
            IInfluenceFactory influenceFactory,
            IPriceIntervalFactory priceIntervalFactory)
        {
            // A 950 by 725 dialog centred on (500, 400): its left is 500 - 475 = 25 and its top is
            // 400 - 362 = 38.
            var width = 950;
            var height = 725;
            var dialogRect = new Rectangle(
                500 - (width / 2),
                400 - (height / 2),
                width,
                height);
            IRenderable dialog = dialogFactory.Create(DialogStyle.Standard, dialogRect, close);

            var edge = 18;
            var contentWidth = 920;
            // The inventory row is pinned 100 pixels above the dialog bottom, independent of the
            // rows stacked above it.
            var inventoryPosition = new Rectangle(
                dialogRect.Left + edge,
                dialogRect.Bottom - 100,
                contentWidth,
                34);
            var inventory = inventoryFactory.Create(inventoryPosition, caravan);
            // The market rows form a stack from 400 pixels below the dialog top: goods, prices,
            // price boundaries, buy max, buy/sell, sell all, each placed from the previous row's
            // bottom; changing one height moves all rows below.
            var goodsPosition = new Rectangle(
                dialogRect.Left + edge,
                dialogRect.Top + 400,
                contentWidth,
                34);
            var commodities = tradedCommoditiesFactory.Create(goodsPosition, caravan, kingdomAdapter);
            var priceMultipliersPosition = new Rectangle(
                dialogRect.Left + edge,
                goodsPosition.Bottom + 23,
                contentWidth,
                25);
            var tradedPrices = TradedPricesFactory.Create(priceFactory, priceMultipliersPosition, caravan);

            // the boundaries.
            var priceIntervalsPosition = new Rectangle(
                dialogRect.Left + edge,
                priceMultipliersPosition.Bottom + 7,
                contentWidth,
                30);
            // The boundaries are for the caravan's current kingdom, the same one the detailed
            // kingdom view shows.
            var priceBoundariesSet = PriceIntervalSetFactory.Create(priceIntervalFactory, priceIntervalsPosition, caravan, caravan.Travelling.CurrentKingdom);
            var buyMaxPosition = new Rectangle(
                dialogRect.Left + edge,
                priceIntervalsPosition.Bottom + 7,
                contentWidth,
                30);
            var buyMaxSet = BuyMaxSetFactory.Create(buyMaxFactory, buyMaxPosition, caravan);
            var buySellPosition = new Rectangle(
                dialogRect.Left + edge,
                buyMaxPosition.Bottom + 2,
                contentWidth,
                30);
            var buySellSet = BuySellSetFactory.Create(buySellFactory, buySellPosition, caravan);
            var sellAllPosition = new Rectangle(
                dialogRect.Left + edge,
                buySellPosition.Bottom + 2,
                contentWidth,
                30);
            var sellAllSet = SellAllSetFactory.Create(sellAllFactory, sellAllPosition, caravan);
            // Chain order is draw order, so later rows draw over earlier ones where they overlap.
            var otherMarketStuff = new ChainedRenderable(
                commodities,
                inventory,
                tradedPrices,
                priceBoundariesSet,
                buyMaxSet,
                buySellSet,
                sellAllSet);

            // place on the body...
            var kingdomSize = 380;
            var kingdomPosition = new Rectangle(
                dialogRect.Left + 15,
                dialogRect.Top + 52,
                kingdomSize,
                (int)(kingdomSize * 0.75));
            // The kingdom picture uses a 4:3 box of 380 by 285 pixels at the dialog's top left.
            var detailedKingdom = kingdomFactory.Create(caravan.Travelling.CurrentKingdom, kingdomPosition, true);
            var foodPosition = new Rectangle(
                dialogRect.Left + 670,
                dialogRect.Top + 100,
                260,
                250);
            var foodPurchasing = foodPurchasingFactory.Create(foodPosition, caravan);
            // The influence box lies inside the food purchasing area, and is chained after it so
            // it draws on top.
            var influencePosition = new Rectangle(
                dialogRect.Left + 680,
                dialogRect.Top + 204,
                170, 40);
            var influence = influenceFactory.Create(influencePosition, caravan);

            var details = new ChainedRenderable(otherMarketStuff, detailedKingdom, foodPurchasing, influence);
            // The dialog background is chained first so all market content draws over it.
            var single = new ChainedRenderable(dialog, details);
            return single;
        }
    }
}
