#region BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.FoodGold
namespace BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.FoodGold
{
    using System;
    using System.Linq;
    using BRITEVEX.GOTK.GUI.UI.SpriteBatches;
    using BRITEVEX.GOTK.GUI.Textures;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Text;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework;

    /// <summary>
    /// Draws the food and gold counters stacked in a block centred horizontally, each with a dark
    /// backing, the number, an icon and a word label.
    /// </summary>
    internal sealed class FoodGoldRenderer
    {
        /// <summary>
        /// Only used to measure the widest expected number, so the counter width stays fixed as the
        /// values change; larger values may overflow the box.
        /// </summary>
        private const int MAX_AMOUNT = 999999;

        private readonly ILimitedSpriteBatch m_spriteBatch;

        private readonly AllTextures m_textures;

        internal FoodGoldRenderer(ILimitedSpriteBatch spriteBatch, AllTextures textures)
        {
            this.m_spriteBatch = spriteBatch;
            this.m_textures = textures;
        }

        /// <summary>
        /// A null gold or food skips drawing that counter but its rectangles are still computed, so
        /// the other counter keeps its place.
        /// </summary>
        internal void Render(Rectangle where, int? gold, int? food, Action<Rectangle?, Rectangle?> postRender)
        {
            // Icons are 25 pixels square and the area is inset by 10 pixels on every side, so a
            // 200-pixel-wide area leaves 180 for layout.
            var imgsize = 25;
            var edge = 10;
            where = new Rectangle(
                where.Left + edge,
                where.Top + edge,
                where.Width - (2 * edge),
                where.Height - (2 * edge));
            var quantityFont = this.m_textures.Fonts.Quantity;
            var maxSize = quantityFont.MeasureString(MAX_AMOUNT + string.Empty);
            // The text box width is the measured maximum number, and the icon is added for
            // centring, so text plus icon together sit in the middle.
            var totalWidth = (int)maxSize.X + imgsize;
            var foodPosition = new Rectangle(
                where.Left + (where.Width / 2) - (totalWidth / 2),
                where.Top,
                (int)totalWidth - imgsize,
                imgsize);
            // The backing extends 3 pixels past the text box on every side and across the icon:
            // width is text width + 25 + 6.
            var foodbackPosition = new Rectangle(
                foodPosition.Left - 3,
                foodPosition.Top - 3,
                foodPosition.Width + imgsize + 6,
                foodPosition.Height + 6);
            if (food != null)
            {
                this.m_spriteBatch.Draw(this.m_textures.Misc.DialogBack, foodbackPosition, Color.DarkGray);
                TextRenderingUtilities.RenderPlainText(quantityFont, this.m_spriteBatch, Color.Black, foodPosition, food + string.Empty, true);
            }

            var foodImagePosition = new Rectangle(
                foodPosition.Right + 1,
                foodPosition.Top,
                imgsize,
                imgsize);
            if (food != null)
            {
                this.m_spriteBatch.Draw(this.m_textures.Caravan.Food, foodImagePosition, Color.White);
            }

            var goldFont = this.m_textures.Fonts.GoodLabel;
            // Both label positions use the size of the word "food", so the "gold" label gets the
            // same box.
            var goldHeight = (int)goldFont.MeasureString("food").Y;
            var goldWidth = (int)goldFont.MeasureString("food").X;
            var foodLabelPosition = new Rectangle(
                foodImagePosition.Right + 8,
                foodImagePosition.Top + 4,
                goldWidth,
                goldHeight);
            if (food != null)
            {
                TextRenderingUtilities.RenderPlainText(
                    goldFont,
                    this.m_spriteBatch,
                    Color.Black,
                    foodLabelPosition,
                    "food",
                    true);
            }

            // The gold row starts at the food row's bottom minus 7 plus the label height, placing
            // it just under the food label.
            var goldPosition = new Rectangle(
                foodPosition.Left,
                foodPosition.Bottom - 7 + goldHeight,
                totalWidth - imgsize,
                imgsize);
            var goldbackPosition = new Rectangle(
                goldPosition.Left - 3,
                goldPosition.Top - 3,
                goldPosition.Width + imgsize + 6,
                goldPosition.Height + 6);
            if (gold != null)
            {
                this.m_spriteBatch.Draw(this.m_textures.Misc.DialogBack, goldbackPosition, Color.DarkGray);
                TextRenderingUtilities.RenderPlainText(quantityFont, this.m_spriteBatch, Color.Black, goldPosition, gold + string.Empty, true);
            }

            // The gold icon is raised 2 pixels relative to its row, unlike the food icon.
            var goldImagePosition = new Rectangle(
                goldPosition.Right + 1,
                goldPosition.Top - 2,
                imgsize,
                imgsize);
            if (gold != null)
            {
                this.m_spriteBatch.Draw(this.m_textures.Caravan.Gold, goldImagePosition, Color.White);
            }

            var goldLabelPosition = new Rectangle(
                goldImagePosition.Right + 8,
                goldImagePosition.Top + 4,
                goldWidth,
                goldHeight);
            if (gold != null)
            {
                TextRenderingUtilities.RenderPlainText(
                    goldFont,
                    this.m_spriteBatch,
                    Color.Black,
                    goldLabelPosition,
                    "gold",
                    true);
            }

            // Hands the backing rectangles to the caller after drawing so it can add overlays or
            // hit areas; a null means that counter was not drawn.
            postRender(food != null ? foodbackPosition : (Rectangle?)null, gold != null ? goldbackPosition : (Rectangle?)null);
        }
    }
}
#endregion BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.FoodGold

#region BRITEVEX.GOTK.GUI.Views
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
#endregion BRITEVEX.GOTK.GUI.Views

#region BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.World
namespace BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.World
{
    using System;
    using System.Linq;
    using BRITEVEX.GOTK.GUI.UI.SpriteBatches;
    using BRITEVEX.GOTK.GUI.Textures;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    /// <summary>
    /// Draws a dotted path of green discs between two points, with the dots drifting along it over
    /// frames.
    /// </summary>
    internal sealed class PathRenderer
    {
        private readonly ILimitedSpriteBatch m_spriteBatch;

        private readonly AllTextures m_textures;

        internal PathRenderer(ILimitedSpriteBatch spriteBatch, AllTextures textures)
        {
            this.m_spriteBatch = spriteBatch;
            this.m_textures = textures;
        }

        internal void Render(Vector2 source, Vector2 destination, long frameCount)
        {
            var dotSize = 10;
            var dotDist = 30;
            var dir = destination - source;
            // When source and destination coincide the direction cannot be normalized, so the dot
            // positions are not meaningful.
            dir.Normalize();
            // The first dot is offset by the frame count modulo 30, so the pattern moves one pixel
            // per frame and repeats every 30 frames.
            dir *= frameCount % dotDist;
            var position = source + dir;
            var distance = (destination - position).Length();
            // Dots stop once the remaining distance is 30 or less, so no dot is drawn on top of
            // the destination.
            while (distance > dotDist)
            {
                // The rectangle is centred on the position: a 10-pixel dot starts 5 pixels up and
                // left.
                var rec = new Rectangle((int)(position.X - (dotSize / 2)), (int)(position.Y - (dotSize / 2)), dotSize, dotSize);
                this.m_spriteBatch.Draw(this.m_textures.Misc.Disc, rec, new Color(0f, 1f, 0.5f));
                var increaseVector = destination - position;
                increaseVector.Normalize();
                increaseVector *= dotDist;
                position += increaseVector;
                distance = (destination - position).Length();
            }
        }
    }
}
#endregion BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.World
