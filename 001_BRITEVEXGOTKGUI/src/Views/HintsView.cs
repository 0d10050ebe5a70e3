/*
 * Builds the hints popup: a 950x725 standard dialog centred on the screen, chained with a Hints
 * renderable into a single root, and draws that root each frame. The Hints content receives
 * caravan, upgrade, food-and-gold, detailed kingdom, good, price and price-interval renderers or
 * factories, all built around one sample kingdom passed in by the caller. The constructor does all
 * of this wiring once. Render repeats the per-frame sequence: create a frame context, begin the
 * batch with zero translation, render, run post-render actions, and end the batch.
 */
namespace BRITEVEX.GOTK.GUI.Views
{
    using UI.Rendering.Caravans.Upgrades;
    using UI.Rendering.Caravans.World;
    using UI.Rendering.PriceIntervals;
    using UI.Rendering.Prices;
    using Core.Caravans;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using FrameContexts;
    using Input;
    using CoreExtensions.Kingdoms;
    using CoreExtensions.Kingdoms.Adapter;
    using UI;
    using UI.Rendering;
    using UI.Rendering.Buttons;
    using UI.Rendering.Caravans.FoodGold;
    using UI.Rendering.Dialogs;
    using UI.Rendering.Goods;
    using UI.Rendering.Hints;
    using UI.Rendering.Kingdoms;
    using UI.Rendering.Kingdoms.Detailed;
    using Utilities;
    using UI.Rendering.Text;
    using Configuration;
    using UI.SpriteBatches;
    using GUI.Textures;
    using System;
    using SoundEffectsPlayback;

    /// <summary>
    /// Represents a view providing the hints popup
    /// </summary>
    internal sealed class HintsView : IView
    {
        private readonly IRenderable m_rootContainer;
        private readonly IGOTKSpriteBatch m_spriteBatch;
        private readonly IFrameContextFactory m_frameContextFactory;

        internal HintsView(
            ContentManager content,
            IGOTKSpriteBatch spriteBatch,
            AllTextures textures,
            IMouseStateProvider mouseStateProvider,
            IFrameContextFactory frameContextFactory,
            Action exitAction,
            IVisibleKingdom sampleKingdom,
            ISoundPlayer soundPlayer)
        {
            this.m_spriteBatch = spriteBatch;
            this.m_frameContextFactory = frameContextFactory;

            // This text renderer draws the labels of the sample goods through the good factory
            // below.
            var renderer = new TextRectangleRenderer(spriteBatch, textures);
            var dialogRenderer = new DialogRenderer(spriteBatch, textures);

            const int MenuItemWidth = 400;

            Func<int, Rectangle> menuItemFactory =
                baseLocation =>
                    new Rectangle(((Screen.Width - MenuItemWidth) / 2), baseLocation, MenuItemWidth, 50);

            // The dialog's buttons get the real mouse provider and sound player, so the popup's
            // exit control reacts to clicks.
            IButtonFactory buttonFactory = new ButtonFactory(
                spriteBatch,
                textures,
                mouseStateProvider,
                soundPlayer);
            IDialogFactory dialogFactory = new DialogFactory(mouseStateProvider, buttonFactory, dialogRenderer);

            // The dialog is centred from the screen's right and bottom edges. On a 1280x800 screen
            // it lands at x 640 - 475 = 165 and y 400 - 362 = 38; integer division drops the half
            // pixel of 725 / 2.
            int dialogWidth = 950;
            int dialogHeight = 725;
            Rectangle dialogRegion = new Rectangle(
                (Screen.Right / 2) - (dialogWidth / 2),
                (Screen.Bottom / 2) - (dialogHeight / 2),
                dialogWidth,
                dialogHeight);
            // exitAction becomes the dialog's close action, so leaving the popup is handled by the
            // caller.
            IRenderable dialog = dialogFactory.Create(
                DialogStyle.Standard,
                dialogRegion,
                exitAction);

            var travellingCaravanRenderer = new TravellingCaravanRenderer(spriteBatch, textures);
            var upgradeRenderer = new UpgradeRenderer(spriteBatch, textures);
            var foodGoldRenderer = new FoodGoldRenderer(spriteBatch, textures);

            var kingdomLayoutRenderer = new LayoutRenderer(spriteBatch, textures);
            var kingdomCrestRenderer = new CrestRenderer(spriteBatch, textures);
            var kingdomScrollRenderer = new ScrollRenderer(spriteBatch, textures);
            var kingdomDescriptionRenderer = new DescriptionRenderer(spriteBatch, textures);
            var goodRenderer = new GoodRenderer(spriteBatch, textures);
            // The kingdom adapter is given an array that holds only the sample kingdom, so the
            // detailed kingdom view here is built around that one kingdom.
            var detailedKingdomFactory = new DetailedKingdomFactory(
                new KingdomToVisibleKingdomAdapter(new[] { sampleKingdom }),
                kingdomLayoutRenderer,
                kingdomCrestRenderer,
                kingdomScrollRenderer,
                kingdomDescriptionRenderer);

            // Goods receive NullMouseStateProvider.Instance instead of mouseStateProvider, so they
            // are built without the real mouse input that the dialog's buttons receive.
            var goodFactory = new GoodFactory(
                renderer,
                goodRenderer,
                NullMouseStateProvider.Instance,
                dialogFactory);

            var priceRenderer = new PriceRenderer(spriteBatch, textures);
            IPriceFactory priceFactory = new PriceFactory(priceRenderer);
            var priceIntervalRenderer = new PriceIntervalRenderer(spriteBatch, textures);
            var priceIntervalFactory = new PriceIntervalFactory(priceIntervalRenderer);
            // Hints gets the sample kingdom directly as well as through the detailed kingdom
            // factory, plus every renderer and factory needed to draw its examples.
            IRenderable hints = new Hints(
                spriteBatch,
                textures,
                travellingCaravanRenderer,
                upgradeRenderer,
                foodGoldRenderer,
                sampleKingdom,
                detailedKingdomFactory,
                goodFactory,
                priceFactory,
                priceIntervalFactory);

            // The dialog comes first in the chain, with the hints content after it, forming the
            // root drawn each frame.
            this.m_rootContainer = new ChainedRenderable(dialog, hints);
        }

        void IView.Render(bool suppressInput, bool isDisabled)
        {
            Matrix matrix = MatrixUtilities.ZeroTranslation;

            IFullFrameContext frameContext = this.m_frameContextFactory.Create();

            this.m_spriteBatch.Begin(matrix);

            this.m_rootContainer.Render(matrix, suppressInput, frameContext);

            // Post-render actions run after the dialog and hints have drawn and before End, while
            // the batch is still open.
            frameContext.PerformPostRenderActions();

            this.m_spriteBatch.End();
        }
    }
}
