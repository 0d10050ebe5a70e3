/*
 * Builds a fixed page of hints once, in the constructor, and replays it each frame through one
 * chained renderable. Each hint pairs a picture with a line of text in a two-column grid. The
 * pictures come from the game's own renderers and factories. Sample data come from the given
 * kingdom's first traded commodity and from the swordsmen preset generator called with 0.
 */
namespace BRITEVEX.GOTK.GUI.UI.Rendering.Hints
{
    using System.Collections.Generic;
    using System.Linq;
    using BRITEVEX.GOTK.Core.Caravans.Upgrading;
    using BRITEVEX.GOTK.Core.Caravans.Upgrading.Presets;
    using BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms;
    using BRITEVEX.GOTK.GUI.FrameContexts;
    using BRITEVEX.GOTK.GUI.Textures;
    using BRITEVEX.GOTK.GUI.UI.Orientations;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.FoodGold;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.Upgrades;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.World;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Goods;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.Detailed;
    using BRITEVEX.GOTK.GUI.UI.Rendering.PriceIntervals;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Prices;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Text;
    using BRITEVEX.GOTK.GUI.UI.SpriteBatches;
    using Microsoft.Xna.Framework;

    /// <summary>
    /// A page of short hints: each shows a piece of the game, drawn by its real renderer, with a
    /// line saying what it means in play.
    /// </summary>
    internal sealed class Hints : IRenderable
    {
        /// <summary>
        /// Grid geometry: a slot's left edge is LEFT + column × COLUMN_WIDTH and its top is TOP +
        /// row × ROW_HEIGHT. Pictures are PICTURE_WIDTH wide, and text starts 20 past the picture
        /// in a TEXT_WIDTH box.
        /// </summary>
        private const int LEFT = 60;
        private const int TOP = 80;
        private const int ROW_HEIGHT = 110;
        private const int PICTURE_WIDTH = 150;
        private const int TEXT_WIDTH = 270;
        private const int COLUMN_WIDTH = 460;

        private readonly IRenderable m_content;

        internal Hints(
            IGOTKSpriteBatch spriteBatch,
            AllTextures textures,
            TravellingCaravanRenderer travellingCaravanRenderer,
            UpgradeRenderer upgradeRenderer,
            FoodGoldRenderer foodGoldRenderer,
            IVisibleKingdom sampleKingdom,
            IDetailedKingdomFactory detailedKingdomFactory,
            IGoodFactory goodFactory,
            IPriceFactory priceFactory,
            IPriceIntervalFactory priceIntervalFactory)
        {
            var textRenderer = new TextRectangleRenderer(spriteBatch, textures);
            IUpgrade upgrade = UpgradesPresets.Generators[UpgradeType.Swordsmen](0);
            // First throws if the sample kingdom trades nothing, so it must have at least one
            // commodity.
            var commodity = sampleKingdom.TradedCommodities.First();
            var parts = new List<IRenderable>();

            // Each hint is a picture in the given slot with its line of text beside it.
            void Add(int column, int row, int pictureHeight, System.Func<Rectangle, IRenderable> picture, string text)
            {
                // Example for column 1, row 2, height 25: left is 60 + 460 = 520 and top is 80 +
                // 220 = 300. The picture starts at 300 + (110 − 25) / 2 = 342, and the text starts
                // at 520 + 150 + 20 = 690.
                var left = LEFT + column * COLUMN_WIDTH;
                var top = TOP + row * ROW_HEIGHT;
                parts.Add(picture(new Rectangle(left, top + (ROW_HEIGHT - pictureHeight) / 2, PICTURE_WIDTH, pictureHeight)));
                var textPosition = new Rectangle(left + PICTURE_WIDTH + 20, top, TEXT_WIDTH, ROW_HEIGHT);
                // textPosition and text are captured per call, so each text renderable keeps its
                // own values.
                parts.Add(new DelegateRendererRenderable(() => textRenderer.Render(textPosition, text, Color.Black)));
            }

            // The caravan is drawn 70 by 70, 40 in from the slot's left, facing east, regardless
            // of the slot width.
            Add(0, 0, 70, r => new DelegateRendererRenderable(() => travellingCaravanRenderer.Render(new Rectangle(r.Left + 40, r.Top, 70, 70), Orientation.East)),
                "Your caravan. Click a kingdom on the map to travel there; click the caravan to buy upgrades.");
            Add(0, 1, 50, r => new DelegateRendererRenderable(() => upgradeRenderer.Render(r, upgrade, 0, true)),
                upgrade.Name + ": " + upgrade.Description + ". Each upgrade can be bought up to its limit.");
            // Fixed figures are shown, and the empty callback ignores whatever it is handed.
            Add(0, 2, 90, r => new DelegateRendererRenderable(() => foodGoldRenderer.Render(r, 1200, 200, (food, gold) => { })),
                "Travelling eats food; the longer the road, the more food. Gold buys goods, food, upgrades and influence.");
            // The carried count is fixed at 5 through the delegate.
            Add(0, 3, 34, r => goodFactory.Create(() => 5, commodity.Good, r),
                "A good and how many of it you carry. Buy goods where they are cheap and sell them where they are dear.");
            // The kingdom is drawn 110 by 82, starting 20 below the picture top, without its
            // description.
            Add(1, 1, 98, r => detailedKingdomFactory.Create(sampleKingdom, new Rectangle(r.Left, r.Top + 20, 110, 82), false),
                "A kingdom. Click the kingdom your caravan stands in to trade, buy food and buy influence.");
            Add(1, 2, 25, r => priceFactory.Create(() => commodity.Price.CurrentValue, r),
                "The price of one unit of a good in this kingdom. Prices change while you travel.");
            Add(1, 3, 30, r => priceIntervalFactory.Create(commodity.Price.PriceBoundaries, r),
                "The range the price of a good usually lies in.");
            // A height of 0 and NullRenderable leave this row as text only.
            Add(1, 4, 0, r => NullRenderable.Instance,
                "Influence every kingdom that still stands to win. Events on the road can help or harm you.");

            m_content = new ChainedRenderable(parts);
        }

        void IRenderable.Render(Matrix transformation, bool suppressInput, IFrameContext frameContext)
        {
            m_content.Render(transformation, suppressInput, frameContext);
        }
    }
}
