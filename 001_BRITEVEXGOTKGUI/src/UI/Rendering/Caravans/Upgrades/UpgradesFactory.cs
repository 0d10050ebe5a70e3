/*
 * Builds the upgrades dialog content as one renderable: a picture of the caravan in its current
 * orientation, its food and gold counters beneath it, and three rows on the right for upgrades,
 * one-unit prices and buy buttons. Every position is an offset from the dialog rectangle, and each
 * row is placed relative to the one above it. Orientation, food and gold are passed as lambdas
 * over the caravan, so each call reads the caravan's current values rather than copies taken at
 * creation.
 */
namespace BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.Upgrades
{
    using BRITEVEX.GOTK.Core.Caravans.Upgrading;
    using BRITEVEX.GOTK.GUI.CoreExtensions.Caravans;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.FoodGold;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.Upgrades.Buy;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.Upgrades.Buy.BuySet;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.Upgrades.UpgradesSet;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.World;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Prices;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Prices.PricesSet;
    using Microsoft.Xna.Framework;

    /// <summary>
    /// Provides a method of creating the content of the caravan upgrades dialog.
    /// </summary>
    internal static class UpgradesFactory
    {
        /// <summary>
        /// Creates the caravan with its food and gold on the left and, on the right, a row of the
        /// caravan's upgrades with the price of one of each and a button to buy it below.
        /// </summary>
        internal static IRenderable Create(
            IUpgradeFactory upgradeFactory,
            Rectangle dialog,
            IFreeRangeCaravan caravan,
            IBuyFactory buyFactory,
            IPriceFactory priceFactory,
            IFoodGoldFactory foodGoldFactory,
            TravellingCaravanRenderer travellingCaravanRenderer)
        {
            var caravanPosition = new Rectangle(dialog.Left + 40, dialog.Top + 100, 100, 100);
            IRenderable caravanPicture = new DelegateRendererRenderable(
                () => travellingCaravanRenderer.Render(caravanPosition, caravan.Orientation));
            // The counters start 10 pixels below the picture: with the dialog top at 0, the
            // picture spans 100 to 200, so the counters start at 210.
            var foodGoldPosition = new Rectangle(dialog.Left + 10, caravanPosition.Bottom + 10, 200, 80);
            IRenderable foodGold = foodGoldFactory.Create(foodGoldPosition, () => caravan.FoodGoldStore.Food, () => caravan.FoodGoldStore.Gold);

            var upgrades = caravan.Upgrading.Upgrades;
            var upgradesPosition = new Rectangle(dialog.Left + 220, dialog.Top + 110, dialog.Width - 250, 60);
            // Each upgrade slot is labelled with its current quantity.
            IRenderable upgradesSet = UpgradesSetFactory.Create<IUpgrade>(upgradeFactory, upgradesPosition, upgrades, x => x, x => x.Quantity.CurrentValue);
            // The price and buy rows share the upgrades row's left edge and width, so each price
            // and button lines up under its upgrade; prices sit 40 pixels below the upgrades row
            // and buttons 10 below the prices.
            var pricesPosition = new Rectangle(upgradesPosition.Left, upgradesPosition.Bottom + 40, upgradesPosition.Width, 25);
            // Only the price of one unit is shown, whatever the quantity already owned.
            IRenderable pricesSet = PricesSetFactory.Create<IUpgrade>(priceFactory, pricesPosition, upgrades, x => x.CalculatePriceForQuantity(1));
            var buyPosition = new Rectangle(upgradesPosition.Left, pricesPosition.Bottom + 10, upgradesPosition.Width, 30);
            IRenderable buySet = BuySetFactory.Create(buyFactory, buyPosition, caravan);

            return new ChainedRenderable(caravanPicture, foodGold, upgradesSet, pricesSet, buySet);
        }
    }
}
