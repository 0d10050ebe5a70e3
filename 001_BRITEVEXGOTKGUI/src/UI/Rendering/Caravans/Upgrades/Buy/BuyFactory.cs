namespace BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.Upgrades.Buy
{
    using BRITEVEX.GOTK.Core.Caravans;
    using BRITEVEX.GOTK.Core.Caravans.Upgrading;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Buttons;
    using Microsoft.Xna.Framework;

    /// <summary>
    /// Provides a method of creating upgrade buy buttons.
    /// </summary>
    internal sealed class BuyFactory :
        IBuyFactory
    {
        /// <summary>
        /// A factory for the creation of buttons.
        /// </summary>
        private readonly IButtonFactory m_buttonFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="BuyFactory"/> class.
        /// </summary>
        /// <param name="buttonFactory">
        /// A factory for the creation of buttons.
        /// </param>
        internal BuyFactory(IButtonFactory buttonFactory)
        {
            this.m_buttonFactory = buttonFactory;
        }

        /// <see cref="IBuyFactory.Create" />
        IRenderable IBuyFactory.Create(IUpgrade upgrade, ICaravan caravan, Rectangle position)
        {
            return new Buy(upgrade, caravan, position, this.m_buttonFactory);
        }
    }
}
