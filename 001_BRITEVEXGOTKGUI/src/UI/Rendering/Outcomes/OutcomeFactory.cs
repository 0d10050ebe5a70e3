/*
 * Builds the content of an event's outcome dialog as a list of renderables laid out at fixed
 * offsets inside where. It asks the event for its outcome once and captures that outcome's values
 * in closures, so later frames redraw the same numbers and text. The list always holds the picture
 * and the description. A food-and-gold part is added only when the outcome reports changes, and
 * goods and upgrade rows only when their lists are non-empty. Everything is returned as one
 * ChainedRenderable built from the list in that order.
 */
namespace BRITEVEX.GOTK.GUI.UI.Rendering.Outcomes
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using BRITEVEX.GOTK.Core.Events;
    using BRITEVEX.GOTK.Core.Events.Outcomes;
    using BRITEVEX.GOTK.GUI.CoreExtensions.Caravans;
    using BRITEVEX.GOTK.GUI.Textures;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.FoodGold;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.Upgrades;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.Upgrades.UpgradesSet;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Goods;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Goods.GoodsSet;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Outcomes.Depictions;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Text;
    using BRITEVEX.GOTK.GUI.UI.SpriteBatches;
    using Microsoft.Xna.Framework;

    /// <summary>
    /// Provides a method of creating the content of an event's outcome dialog.
    /// </summary>
    internal static class OutcomeFactory
    {
        /// <summary>
        /// Applies the event to the caravan, once, and shows what happened: the event's picture,
        /// its description, and the changes to food and gold, goods and upgrades.
        /// </summary>
        internal static IRenderable Create(
            Rectangle where,
            IEvent theEvent,
            IGOTKSpriteBatch spriteBatch,
            AllTextures textures,
            IGoodFactory goodFactory,
            IFoodGoldFactory foodGoldFactory,
            IFreeRangeCaravan caravan,
            IUpgradeFactory upgradeFactory)
        {
            // This is the only GetOutcome call in Create, and every renderable below reads this
            // one outcome object.
            IOutcome outcome = theEvent.GetOutcome();
            var renderables = new List<IRenderable>();

            // The picture takes a 165 by 120 box 30 pixels in from the top-left corner.
            renderables.Add(DepictionFactory.Create(new Rectangle(where.Left + 30, where.Top + 30, 165, 120), theEvent, spriteBatch, textures));

            // Read once into locals, so the delegates below return the same numbers on every
            // frame.
            var food = outcome.FoodGoldOutcome.FoodDifference;
            var gold = outcome.FoodGoldOutcome.GoldDifference;
            if (outcome.FoodGoldOutcome.HasChanges())
            {
                // A zero difference is passed on as null rather than 0. Example: food -20 and gold
                // 0 give -20 and null.
                renderables.Add(foodGoldFactory.Create(
                    new Rectangle(where.Left + 220, where.Top + 90, 200, 80),
                    () => food != 0 ? food : (int?)null,
                    () => gold != 0 ? gold : (int?)null));
            }

            var textRenderer = new TextRectangleRenderer(spriteBatch, textures);
            var descriptionPosition = new Rectangle(where.Left + 20, where.Top + 170, where.Width - 40, 130);
            // The description box is 20 pixels in from each side and 130 pixels high, below the
            // picture, and the text is drawn in black.
            renderables.Add(new DelegateRendererRenderable(() => textRenderer.Render(descriptionPosition, outcome.Description, Color.Black)));

            // Each row is only as wide as its items need, so a single change is not stretched
            // across the dialog.
            var inventoryOutcomes = outcome.InventoryOutcomes.ToArray();
            if (inventoryOutcomes.Any())
            {
                // The width is 92 pixels per goods change, capped at the dialog width less 40.
                // Example: three changes give 276. Twelve in a 600-wide dialog would give 1104, so
                // they get 560.
                var goodsPosition = new Rectangle(where.Left + 20, where.Top + 320, Math.Min(where.Width - 40, 92 * inventoryOutcomes.Length), 34);
                renderables.Add(GoodsSetFactory.Create(goodFactory, goodsPosition, inventoryOutcomes, x => x.InventoryItem.Good, x => x.QuantityDifference));
            }

            var upgradeOutcomes = outcome.UpgradeOutcomes.ToArray();
            if (upgradeOutcomes.Any())
            {
                // The same rule with 140 pixels per upgrade, so two upgrade changes give a row 280
                // wide. The row sits 60 pixels below the goods row.
                var upgradesPosition = new Rectangle(where.Left + 20, where.Top + 380, Math.Min(where.Width - 40, 140 * upgradeOutcomes.Length), 50);
                renderables.Add(UpgradesSetFactory.Create(upgradeFactory, upgradesPosition, upgradeOutcomes, x => x.Upgrade, x => x.QuantityDifference, false));
            }

            // The list order is the drawing order, so later parts are drawn over earlier ones.
            return new ChainedRenderable(renderables);
        }
    }
}
