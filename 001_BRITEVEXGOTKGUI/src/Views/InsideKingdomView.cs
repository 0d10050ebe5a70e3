/*
 * Builds the market screen shown inside a kingdom and draws it each frame. The constructor creates
 * the low-level renderers first, then the factories that take them, and finally passes those
 * factories to MarketFactory.Create, together with the caravan, the close action and a kingdom
 * adapter. The result of that call becomes the single root. One instance each of the button
 * factory, dialog factory, good factory, price factory and kingdom adapter is shared across
 * several factories, so they draw and behave consistently. Render uses the same per-frame order as
 * the other views: new frame context, begin with zero translation, render, post-render actions,
 * end.
 */
namespace BRITEVEX.GOTK.GUI.Views
{
    using Core.Events;
    using CoreExtensions.Caravans;
    using CoreExtensions.Kingdoms;
    using GUI.UI.Rendering.Dialogs;
    using GUI.Textures;
    using Input;
    using Microsoft.Xna.Framework.Content;
    using FrameContexts;
    using Microsoft.Xna.Framework;
    using CoreExtensions.Kingdoms.Adapter;
    using UI.Rendering;
    using UI.Rendering.Buttons;
    using UI.Rendering.Caravans.Inventory;
    using UI.Rendering.Caravans.Upgrades;
    using UI.Rendering.Caravans.World;
    using UI.Rendering.Goods;
    using UI.Rendering.Kingdoms;
    using UI.Rendering.Kingdoms.BuyMax;
    using UI.Rendering.Kingdoms.BuySell;
    using UI.Rendering.Kingdoms.Commodities;
    using UI.Rendering.Kingdoms.Detailed;
    using UI.Rendering.Kingdoms.Influence;
    using UI.Rendering.Kingdoms.Market;
    using UI.Rendering.Kingdoms.SellAll;
    using UI.Rendering.PriceIntervals;
    using UI.Rendering.Prices;
    using UI.Rendering.Caravans.FoodGold;
    using UI.Rendering.Caravans.FoodPurchasing;
    using System;
    using System.Collections.Generic;
    using UI.Rendering.Outcomes;
    using Utilities;
    using UI.SpriteBatches;

    /// <summary>
    /// Represents a presentational view of a kingdom
    /// </summary>
    internal sealed class InsideKingdomView : IView
    {
        private readonly IRenderable m_rootContainer;
        private readonly IGOTKSpriteBatch m_spriteBatch;
        private readonly IFrameContextFactory m_frameContextFactory;

        internal InsideKingdomView(
            ContentManager content,
            IGOTKSpriteBatch spriteBatch,
            AllTextures textures,
            IMouseStateProvider mouseStateProvider,
            Action closeDialog,
            IFreeRangeCaravan caravan,
            IEnumerable<IVisibleKingdom> kingdoms,
            IFrameContextFactory frameContextFactory,
            SoundEffectsPlayback.ISoundPlayer soundPlayer)
        {
            this.m_spriteBatch = spriteBatch;
            this.m_frameContextFactory = frameContextFactory;

            // Every renderer draws through the view's sprite batch. The spriteBatch parameter used
            // further down is the same object as m_spriteBatch.
            var dialogRenderer = new DialogRenderer(this.m_spriteBatch, textures);
            var goodRenderer = new GoodRenderer(this.m_spriteBatch, textures);
            var priceRenderer = new PriceRenderer(this.m_spriteBatch, textures);
            var labelRenderer = new UI.Rendering.Text.TextRectangleRenderer(this.m_spriteBatch, textures);
            // This one button factory, with the real mouse provider and sound player, backs the
            // dialogs, buy/sell, food purchasing, sell all, buy max and influence controls.
            IButtonFactory buttonFactory = new ButtonFactory(this.m_spriteBatch, textures, mouseStateProvider, soundPlayer);
            IDialogFactory dialogFactory = new DialogFactory(mouseStateProvider, buttonFactory, dialogRenderer);
            // Goods here get the real mouse provider and the dialog factory, so the market's goods
            // are wired for mouse input.
            IGoodFactory goodFactory = new GoodFactory(labelRenderer, goodRenderer, mouseStateProvider, dialogFactory);
            IPriceFactory priceFactory = new PriceFactory(priceRenderer);

            var layoutRenderer = new LayoutRenderer(this.m_spriteBatch, textures);
            var crestRenderer = new CrestRenderer(this.m_spriteBatch, textures);
            var scrollRenderer = new ScrollRenderer(this.m_spriteBatch, textures);
            var descriptionRenderer = new DescriptionRenderer(this.m_spriteBatch, textures);

            var foodGoldRenderer = new FoodGoldRenderer(this.m_spriteBatch, textures);
            var foodPurchasingRenderer = new FoodPurchasingRenderer(this.m_spriteBatch, textures);

            var travellingCaravanRenderer = new TravellingCaravanRenderer(this.m_spriteBatch, textures);
            var inventoryLabelRenderer = new InventoryLabelRenderer(this.m_spriteBatch, textures);
            var commoditiesLabelRenderer = new TradedCommoditiesLabelRenderer(this.m_spriteBatch, textures);

            // The adapter is created once from the kingdoms, and the same instance goes to the
            // detailed kingdom factory, the influence factory and the market.
            var kingdomAdapter = KingdomToVisibleKingdomAdapterFactory.Create(kingdoms);

            var detailedKingdomFactory = new DetailedKingdomFactory(
                kingdomAdapter,
                layoutRenderer,
                crestRenderer,
                scrollRenderer,
                descriptionRenderer);

            var buySellFactory = new BuySellFactory(buttonFactory);

            // The food/gold factory must exist before the food purchasing factory, which takes it
            // as a dependency along with the buttons and the caravan renderer.
            var foodGoldFactory = new FoodGoldFactory(foodGoldRenderer, dialogFactory, mouseStateProvider, labelRenderer);
            var foodPurchasingFactory = new FoodPurchasingFactory(
                buttonFactory,
                foodGoldFactory,
                foodPurchasingRenderer,
                travellingCaravanRenderer);
            var sellAllFactory = new SellAllFactory(buttonFactory);

            // Inventory and traded commodities both build their goods through the shared good
            // factory, so both lists draw goods the same way.
            var inventoryFactory = new InventoryFactory(
                goodFactory,
                inventoryLabelRenderer,
                travellingCaravanRenderer);

            var commoditiesFactory = new TradedCommoditiesFactory(
                goodFactory,
                commoditiesLabelRenderer,
                crestRenderer);

            var buyMaxFactory = new BuyMaxFactory(buttonFactory);

            // The influence factory combines buttons, prices, dialogs, labels and the shared
            // kingdom adapter with the real mouse provider.
            var influenceFactory = new InfluenceFactory(
                buttonFactory,
                priceFactory,
                kingdomAdapter,
                dialogFactory,
                mouseStateProvider,
                labelRenderer);

            var priceIntervalRenderer = new PriceIntervalRenderer(spriteBatch, textures);
            var priceIntervalFactory = new PriceIntervalFactory(priceIntervalRenderer);

            // This call assembles the whole market into the root renderable. The caravan and
            // closeDialog reach the screen only through it.
            this.m_rootContainer = MarketFactory.Create(
                sellAllFactory,
                foodPurchasingFactory,
                detailedKingdomFactory,
                goodFactory,
                priceFactory,
                dialogFactory,
                buySellFactory,
                closeDialog,
                caravan,
                inventoryFactory,
                commoditiesFactory,
                kingdomAdapter,
                buyMaxFactory,
                influenceFactory,
                priceIntervalFactory);
        }

        void IView.Render(bool suppressInput, bool isDisabled)
        {
            var matrix = MatrixUtilities.ZeroTranslation;

            // A fresh frame context is created for each frame and passed to the whole market tree.
            var frameContext = this.m_frameContextFactory.Create();

            this.m_spriteBatch.Begin(matrix);

            this.m_rootContainer.Render(matrix, suppressInput, frameContext);

            // Post-render actions run after the full market has rendered and before End, so any
            // drawing they do lands in the same batch.
            frameContext.PerformPostRenderActions();

            this.m_spriteBatch.End();
        }
    }
}
