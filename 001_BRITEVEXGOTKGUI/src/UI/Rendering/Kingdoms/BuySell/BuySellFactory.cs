/*
 * Builds the buy and sell buttons for one good in a kingdom's trade view. It splits the given area
 * into two equal buttons separated by a small gap and chains them into one renderable.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
using BRITEVEX.GOTK.Core.Economies.Commodities;
using BRITEVEX.GOTK.GUI.UI.Rendering.Buttons;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.BuySell
{
    internal sealed class BuySellFactory : IBuySellFactory
    {
        private readonly IButtonFactory m_buttonFactory;

        internal BuySellFactory(
            IButtonFactory buttonFactory)
        {
            m_buttonFactory = buttonFactory;
        }

        IRenderable IBuySellFactory.Create(IInventoryItem inventory, ICommodity commodity, ICaravan caravan, Rectangle position)
        {
            // Without both an inventory entry and a commodity, no buttons are built and an empty
            // renderable is returned.
            if (inventory == null || commodity == null)
            {
                return NullRenderable.Instance;
            }

            var halfWidth = position.Width / 2;
            var margin = 2;
            // With margin 2, each button is half the width minus 1. A 101-wide area gives
            // halfWidth 50 and buttons 49 wide at Left and Left+51, so the sell button ends at
            // Left+100.
            var buttonWidth = halfWidth - (margin / 2);
            var buyPosition = new Rectangle(position.Left, position.Top, buttonWidth, position.Height);
            IRenderable buy = new Buy(commodity, caravan, buyPosition, m_buttonFactory);

            var sellPosition = new Rectangle(position.Left + buttonWidth + margin, position.Top, buttonWidth, position.Height);
            IRenderable sell = new Sell(inventory, commodity, caravan, sellPosition, m_buttonFactory);

            return new ChainedRenderable(new IRenderable[] { buy, sell });
        }
    }
}
