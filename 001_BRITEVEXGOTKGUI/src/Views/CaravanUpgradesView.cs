namespace BRITEVEX.GOTK.GUI.Views
{
    using System;
    using System.Linq;
    using BRITEVEX.GOTK.GUI.CoreExtensions.Caravans;
    using BRITEVEX.GOTK.GUI.FrameContexts;
    using BRITEVEX.GOTK.GUI.Input;
    using BRITEVEX.GOTK.GUI.UI.Rendering;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Buttons;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.FoodGold;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.Upgrades;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.Upgrades.Buy;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.World;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Dialogs;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Prices;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Text;
    using BRITEVEX.GOTK.GUI.UI.SpriteBatches;
    using BRITEVEX.GOTK.GUI.Textures;
    using BRITEVEX.GOTK.GUI.Utilities;
    using BRITEVEX.GOTK.GUI.SoundEffectsPlayback;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;

    /// <summary>
    /// Provides a view of caravan upgrades.
    /// </summary>
    internal sealed class CaravanUpgradesView :
        IView
    {
        /// <summary>
        /// Root view content.
        /// </summary>
        private readonly IRenderable m_rootContainer;

        /// <summary>
        /// The sprite batch used for rendering.
        /// </summary>
        private readonly IGOTKSpriteBatch m_spriteBatch;

        /// <summary>
        /// Frame context factory.
        /// </summary>
        private readonly IFrameContextFactory m_frameContextFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="CaravanUpgradesView"/> class.
        /// </summary>
        /// <param name="content">
        /// Access to the content manager.
        /// </param>
        /// <param name="spriteBatch">
        /// Sprite batch to use for rendering.
        /// </param>
        /// <param name="textures">
        /// The bank of textures from.
        /// </param>
        /// <param name="mouseStateProvider">
        /// Provides access to the state of the mouse.
        /// </param>
        /// <param name="closeDialog">
        /// A delegate pointing to a method for if we need to close the dialog, probably to pop off the controller/view queue.
        /// </param>
        /// <param name="caravan">
        /// The caravan to upgrade.
        /// </param>
        /// <param name="frameContextFactory">
        /// A factory for the creation of frame contexts.
        /// </param>
        /// <param name="soundPlayer">
        /// A player for the playing of sounds.
        /// </param>
        internal CaravanUpgradesView(
            ContentManager content,
            IGOTKSpriteBatch spriteBatch,
            AllTextures textures,
            IMouseStateProvider mouseStateProvider,
            Action closeDialog,
            IFreeRangeCaravan caravan,
            IFrameContextFactory frameContextFactory,
            ISoundPlayer soundPlayer)
        {
            this.m_spriteBatch = spriteBatch;
            this.m_frameContextFactory = frameContextFactory;
            var dialogRenderer = new DialogRenderer(this.m_spriteBatch, textures);
            var textRendering = new TextRectangleRenderer(this.m_spriteBatch, textures);
            var foodGold = new FoodGoldRenderer(this.m_spriteBatch, textures);
            var travelling = new TravellingCaravanRenderer(this.m_spriteBatch, textures);
            var buttonFactory = new ButtonFactory(this.m_spriteBatch, textures, mouseStateProvider, soundPlayer);
            IDialogFactory dialogFactory = new DialogFactory(mouseStateProvider, buttonFactory, dialogRenderer);
            var priceRenderer = new PriceRenderer(this.m_spriteBatch, textures);
            var upgradeFactory = new UpgradeRenderer(spriteBatch, textures);
            var upgradeRenderFactory = new UpgradeFactory(textRendering, upgradeFactory, mouseStateProvider, dialogFactory);
            // The dialog is fixed at 900 by 360 pixels with its top-left at (50, 50), and the
            // title and upgrades are laid out from it.
            var dialogRectangle = new Rectangle(50, 50, 900, 360);
            var dialogBackground = dialogFactory.Create(DialogStyle.Standard, dialogRectangle, closeDialog);
            var priceFactory = new PriceFactory(priceRenderer);
            var foodGoldFactory = new FoodGoldFactory(foodGold, dialogFactory, mouseStateProvider, textRendering);
            var buyFactory = new BuyFactory(buttonFactory);
            var first = UpgradesFactory.Create(upgradeRenderFactory, dialogRectangle, caravan, buyFactory, priceFactory, foodGoldFactory, travelling);
            var titlePosition = new Rectangle(dialogRectangle.Left, dialogRectangle.Top + 40, dialogRectangle.Width, 40);
            // The title is drawn through a delegate renderable so it can join the chain between
            // the background and the upgrades.
            var drawer = new DelegateRendererRenderable(() => TextRenderingUtilities.RenderPlainText(textures.Fonts.Quantity, spriteBatch, Color.Black, titlePosition, "Caravan Upgrades", true));
            // Chain order is draw order: background first, then title, then the upgrade content on
            // top.
            this.m_rootContainer = new ChainedRenderable(dialogBackground, drawer, first);
        }

        /// <see cref="IView.Render(Boolean, Boolean)" />
        void IView.Render(bool suppressInput, bool isDisabled)
        {
            // The view draws with no translation, so all its rectangles are in screen coordinates.
            var transformation = MatrixUtilities.ZeroTranslation;
            var frameContext = this.m_frameContextFactory.Create();
            this.m_spriteBatch.Begin(transformation);
            this.m_rootContainer.Render(transformation, suppressInput, frameContext);
            // Post-render actions run after all content has drawn but before the batch ends, so
            // anything they draw lands on top.
            frameContext.PerformPostRenderActions();
            this.m_spriteBatch.End();
        }
    }
}
