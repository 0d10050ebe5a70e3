namespace BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.SellAll
{
    using BRITEVEX.GOTK.Core.Caravans;
    using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
    using BRITEVEX.GOTK.Core.Economies.Commodities;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Buttons;
    using Microsoft.Xna.Framework;

    /// <summary>
    /// Provides a method of creating sell all buttons.
    /// </summary>
    internal sealed class SellAllFactory :
        ISellAllFactory
    {
        /// <summary>
        /// A factory for the creation of buttons.
        /// </summary>
        private readonly IButtonFactory m_buttonFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="SellAllFactory"/> class.
        /// </summary>
        /// <param name="buttonFactory">
        /// A factory for the creation of buttons.
        /// </param>
        internal SellAllFactory(IButtonFactory buttonFactory)
        {
            this.m_buttonFactory = buttonFactory;
        }

        /// <see cref="ISellAllFactory.Create" />
        IRenderable ISellAllFactory.Create(IInventoryItem inventory, ICommodity commodity, ICaravan caravan, Rectangle position)
        {
            // Nothing to sell to a kingdom that does not trade the goods.
            if (inventory == null || commodity == null)
            {
                return NullRenderable.Instance;
            }

            return new SellAll(
                inventory,
                commodity,
                caravan,
                position,
                this.m_buttonFactory);
        }
    }
}
