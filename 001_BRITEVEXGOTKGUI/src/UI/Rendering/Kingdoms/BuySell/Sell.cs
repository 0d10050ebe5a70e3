/*
 * Renders a "Sell" button that sells one unit of a commodity from the caravan per click. The
 * button is enabled only while the matching inventory item has stock.
 */
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
using BRITEVEX.GOTK.Core.Economies.Commodities;
using BRITEVEX.GOTK.GUI.FrameContexts;
using BRITEVEX.GOTK.GUI.UI.Rendering.Buttons;
using Microsoft.Xna.Framework;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.BuySell
{
    internal sealed class Sell : IRenderable
    {
        private readonly IInventoryItem m_inventory;
        private readonly ICommodity m_commodity;
        private readonly ICaravan m_caravan;
        private readonly Rectangle m_position;
        private readonly IRenderable m_button;

        internal Sell(IInventoryItem inventory, ICommodity commodity, ICaravan caravan, Rectangle position, IButtonFactory buttonFactory)
        {
            m_inventory = inventory;
            m_commodity = commodity;
            m_caravan = caravan;
            m_position = position;

            // The button receives SellOne as its click action and CanSellOne as its enabled check.
            // Both are evaluated by the button itself, so availability follows inventory changes
            // without rebuilding this object.
            m_button = buttonFactory.Create(position, "Sell", SellOne, ButtonStyle.Sell, CanSellOne, ButtonSound.Money);
        }
        
        void IRenderable.Render(Matrix transformation, bool suppressInput, IFrameContext frameContext)
        {
            m_button.Render(transformation, suppressInput, frameContext);
        }

        /// <summary>
        /// Reads the live quantity on every check. Zero or a negative value disables selling.
        /// </summary>
        private bool CanSellOne()
        {
            int currentInventory = m_inventory.Quantity.CurrentValue;
            if (currentInventory < 1)
                return false;

            return true;
        }

        private void SellOne()
        {
            // Always sells exactly one unit; how gold and stock change is up to the caravan's
            // trading logic.
            m_caravan.Trading.Sell(m_commodity, 1);
        }
    }
}
