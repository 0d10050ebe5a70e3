namespace BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.World
{
    using Microsoft.Xna.Framework;
    using BRITEVEX.GOTK.GUI.CoreExtensions.Caravans;
    using BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms;
    using BRITEVEX.GOTK.GUI.Input;
    using BRITEVEX.GOTK.GUI.UI.Actions;
    using BRITEVEX.GOTK.GUI.UI.Bounding;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Dialogs;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Goods;

    /// <summary>
    /// Generates world kingdom renderable objects.
    /// </summary>
    internal static class WorldKingdomFactory
    {
        #region Fields

        /// <summary>
        /// The width of the world kingdom.
        /// </summary>
        private static readonly int WIDTH = (int)(Core.Kingdoms.Locations.Constants.KINGDOM_RADIUS / 1.7);

        /// <summary>
        /// The height of the world kingdom.
        /// </summary>
        private static readonly int HEIGHT = (int)((0.75 * Core.Kingdoms.Locations.Constants.KINGDOM_RADIUS) / 1.7);

        #endregion

        #region Methods

        /// <summary>
        /// Generates a new world kingdom renderable object.
        /// </summary>
        /// <param name="boundingBoxProvider">The bounding box provider to use.</param>
        /// <param name="kingdom">The kingdom to be rendered.</param>
        /// <param name="layoutRenderer">The layout renderer to use.</param>
        /// <param name="crestRenderer">The crest renderer to use.</param>
        /// <param name="scrollRenderer">The scroll renderer to use.</param>
        /// <param name="mouseStateProvider">The mouse state provider to use.</param>
        /// <param name="caravan">The free range caravan.</param>
        /// <param name="pathRenderer">The path renderer to be used.</param>
        /// <param name="dialogFactory">The dialog factory to be used.</param>
        /// <param name="foodCostToTravelRenderer">The food cost to travel renderer to use.</param>
        /// <param name="actionFactory">The action factory to be used.</param>
        /// <param name="goodRenderer">The good renderer to be used.</param>
        /// <returns>
        /// A new world kingdom object.
        /// </returns>
        internal static IRenderable Create(
            IBoundingBoxProvider boundingBoxProvider,
            IVisibleKingdom kingdom,
            LayoutRenderer layoutRenderer,
            CrestRenderer crestRenderer,
            ScrollRenderer scrollRenderer,
            IMouseStateProvider mouseStateProvider,
            IFreeRangeCaravan caravan,
            PathRenderer pathRenderer,
            IDialogFactory dialogFactory,
            FoodCostToTravelRenderer foodCostToTravelRenderer,
            IActionFactory actionFactory,
            GoodRenderer goodRenderer)
        {
            // Location is the kingdom centre; subtracting half the size centres the box on it.
            // With integer division an odd WIDTH leaves the box one pixel heavier on the right.
            int x = (int)(kingdom.Location.X - (WIDTH / 2));
            int y = (int)(kingdom.Location.Y - (HEIGHT / 2));
            Rectangle position = new Rectangle(x, y, WIDTH, HEIGHT);

            // The action is created once here, not per click, and reused by the closure below.
            IAction onKingdomClicked = actionFactory.CreateWorldKingdomClicked(kingdom);

            // Goods in the world view are shown as icons only.
            return new WorldKingdom(
                boundingBoxProvider,
                kingdom,
                layoutRenderer,
                crestRenderer,
                scrollRenderer,
                position,
                mouseStateProvider,
                () => onKingdomClicked.Perform(),
                caravan,
                pathRenderer,
                dialogFactory,
                foodCostToTravelRenderer,
                new GoodIconOnlyFactory(goodRenderer));
        }

        #endregion
    }
}
