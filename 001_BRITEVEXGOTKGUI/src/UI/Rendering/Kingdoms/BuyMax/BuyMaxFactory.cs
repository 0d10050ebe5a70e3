namespace BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.BuyMax
{
    using BRITEVEX.GOTK.Core.Caravans;
    using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
    using BRITEVEX.GOTK.Core.Economies.Commodities;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Buttons;
    using Microsoft.Xna.Framework;

    /// <summary>
    /// Provides a method of creating buy maximum buttons.
    /// </summary>
    internal sealed class BuyMaxFactory :
        IBuyMaxFactory
    {
        /// <summary>
        /// A factory for the creation of buttons.
        /// </summary>
        private readonly IButtonFactory m_buttonFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="BuyMaxFactory"/> class.
        /// </summary>
        /// <param name="buttonFactory">
        /// A factory for the creation of buttons.
        /// </param>
        internal BuyMaxFactory(IButtonFactory buttonFactory)
        {
            this.m_buttonFactory = buttonFactory;
        }

        /// <see cref="IBuyMaxFactory.Create" />
        IRenderable IBuyMaxFactory.Create(IInventoryItem inventory, ICommodity commodity, ICaravan caravan, Rectangle position)
        {
            // A null inventory item or commodity yields the shared null renderable, so the set
            // still has an entry for that slot and positions stay aligned; the caravan is passed
            // on without any check.
            if (inventory == null || commodity == null)
            {
                // return a null renderable if there is no commodity or no item in the inventory...
                return NullRenderable.Instance;
            }

            // Each call builds a new button that keeps the given inventory, commodity and caravan,
            // all sharing the one button factory.
            return new BuyMax(
                inventory,
                commodity,
                caravan,
                position,
                this.m_buttonFactory);
        }
    }
}
