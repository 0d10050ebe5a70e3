/*
 * Assembles the caravan overlay along the bottom of the screen: a thin-bordered dialog, the
 * caravan's inventory, its food and gold, a line counting influenced kingdoms, and a faint credit
 * line. The layout is derived from the window size. The dialog is centred horizontally and lifted
 * above the bottom edge, and the inventory and food-gold areas are placed relative to it. Food,
 * gold and kingdom counts are read through delegates, so they reflect the state when those
 * delegates run, not when the overlay is built. All parts are returned as one ChainedRenderable in
 * that order.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.Core.Kingdoms;
using BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.FoodGold;
using BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.Inventory;
using BRITEVEX.GOTK.GUI.UI.Rendering.Dialogs;
using BRITEVEX.GOTK.GUI.UI.Rendering.Text;
using System.Collections.Generic;
using System.Linq;
using BRITEVEX.GOTK.GUI.Configuration;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.World.Overlay
{
    internal static class OverlayFactory
    {
        internal static IRenderable Create(IDialogFactory dialogFactory, IInventoryFactory inventoryFactory,
            CoreExtensions.Caravans.IFreeRangeCaravan caravan, IFoodGoldFactory foodGoldFactory,
            TextRectangleRenderer textRenderer, IEnumerable<IKingdom> kingdoms)
        {
            const int SCREEN_WIDTH = Screen.WINDOW_WIDTH;

            const int SCREEN_HEIGHT = Screen.WINDOW_HEIGHT;

            // Leaves 82 pixels on each side once the dialog is centred.
            const int OVERALL_DIALOG_WIDTH = SCREEN_WIDTH - 164;

            const int OVERALL_DIALOG_HEIGHT = 73;

            const int OVERALL_DIALOG_MARGIN = 52;

            // Top is the screen height minus 73 minus 52, so the dialog's bottom edge sits 52
            // pixels above the window bottom.
            Rectangle overallDialogWhere = new Rectangle((SCREEN_WIDTH - OVERALL_DIALOG_WIDTH) / 2,
                SCREEN_HEIGHT - OVERALL_DIALOG_HEIGHT - OVERALL_DIALOG_MARGIN, OVERALL_DIALOG_WIDTH, OVERALL_DIALOG_HEIGHT);

            IRenderable dialog = dialogFactory.Create(DialogStyle.StandardThinBorder, overallDialogWhere);

            const int TOP_MARGIN = 22;

            const int INVENTORY_WIDTH = 700;

            // The inventory is inset 3 pixels from the dialog's top-left corner and is only 22
            // pixels tall. InventoryFactory places its label below this area.
            Rectangle inventoryWhere = new Rectangle(overallDialogWhere.Left + 3, overallDialogWhere.Top + 3,
                INVENTORY_WIDTH, TOP_MARGIN);
            IRenderable inventory = inventoryFactory.Create(inventoryWhere, caravan);

            // Starts 1 pixel to the right of the inventory and 7 pixels higher than it.
            Rectangle foodGoldWhere = new Rectangle(inventoryWhere.Right + 1, inventoryWhere.Top - 7, 100, 100);
            IRenderable foodGold = foodGoldFactory.Create(foodGoldWhere,
                () => caravan.FoodGoldStore.Food, () => caravan.FoodGoldStore.Gold);

            Rectangle influencedKingdomCountPosition = new Rectangle(overallDialogWhere.Left,
                overallDialogWhere.Bottom - 25, overallDialogWhere.Width, 25);
            IRenderable influencedKingdomCountRenderable = new DelegateRendererRenderable(() =>
                RenderInfluencedKingdoms());
            // Uses fixed coordinates rather than values derived from the window size. The alpha of
            // 0.2 keeps the text faint.
            IRenderable gameBy = new DelegateRendererRenderable(() =>
                textRenderer.Render(new Rectangle(800, 770, 190, 20), "by Alex Carter",
                new Color(0.3f, 0.3f, 0.3f, 0.2f), Text.Size.Small));
            return new ChainedRenderable(dialog, inventory, foodGold, influencedKingdomCountRenderable, gameBy);

            void RenderInfluencedKingdoms()
            {
                // Only active kingdoms count toward either number. For example, 5 active kingdoms
                // with 2 influenced renders "2 of 5 kingdoms influenced". The kingdoms sequence is
                // enumerated anew on each render.
                int totalKingdomCount = kingdoms.Count(x => x.IsActive);
                int influencedKingdomCount = kingdoms.Where(x => x.IsActive).Count(x => x.IsInfluenced);
                string influencedKingdomText = $"Overall progress:   {influencedKingdomCount} of {totalKingdomCount} kingdoms influenced";
                textRenderer.Render(influencedKingdomCountPosition, influencedKingdomText, Color.Black, Text.Size.Small);
            }
        }
    }
}
