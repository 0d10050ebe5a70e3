/*
 * Provides a single "Sell All" button for one commodity in a caravan's inventory. The constructor
 * builds the button through the factory with two callbacks. One is an enablement check that
 * requires a quantity of at least one. The other is a click action that sells the whole current
 * quantity through the caravan's trading. Rendering simply forwards to that button each frame.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
using BRITEVEX.GOTK.Core.Economies.Commodities;
using BRITEVEX.GOTK.GUI.FrameContexts;
using BRITEVEX.GOTK.GUI.UI.Rendering.Buttons;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.SellAll
{
    internal sealed class SellAll : IRenderable
    {
        private readonly IInventoryItem m_inventory;
        private readonly ICommodity m_commodity;
        private readonly ICaravan m_caravan;
        private readonly Rectangle m_position;

        private readonly IRenderable m_button;
        
        internal SellAll(IInventoryItem inventory, ICommodity commodity, ICaravan caravan, Rectangle position, IButtonFactory buttonFactory)
        {
            m_inventory = inventory;
            m_commodity = commodity;
            m_caravan = caravan;
            m_position = position;
            m_button = buttonFactory.Create(position, "Sell All", SellAllInventory, ButtonStyle.Sell, CanSellAtLeastOne, ButtonSound.Money);
        }

        void IRenderable.Render(Matrix transformation, bool suppressInput, IFrameContext frameContext)
        {
            m_button.Render(transformation, suppressInput, frameContext);
        }

        /// <summary>
        /// Reads the quantity at call time, so the button follows inventory changes; a quantity of
        /// 0 or below gives false.
        /// </summary>
        private bool CanSellAtLeastOne()
        {
            var quantity = m_inventory.Quantity.CurrentValue;
            if (quantity < 1)
            {
                return false;
            }
            return true;
        }

        private void SellAllInventory()
        {
            // The quantity is read when the click fires, not when the button was built, so it
            // sells whatever is held at that moment; for example, holding 12 sells 12.
            m_caravan.Trading.Sell(m_commodity, m_inventory.Quantity.CurrentValue);
        }
    }
}
