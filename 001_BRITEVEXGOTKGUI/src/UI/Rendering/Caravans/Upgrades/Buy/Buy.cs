/*
 * Wraps a single Buy button for one upgrade on one caravan. The button is enabled through
 * CanBuyOne and, when pressed, buys one unit through the caravan's upgrading component. Render
 * only forwards to the button, so layout, sound and input handling belong to the button the
 * factory builds.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
using BRITEVEX.GOTK.Core.Caravans.Upgrading;
using BRITEVEX.GOTK.GUI.FrameContexts;
using BRITEVEX.GOTK.GUI.UI.Rendering.Buttons;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.Upgrades.Buy
{
    internal sealed class Buy : IRenderable
    {
        private readonly IUpgrade m_upgrade;
        private readonly ICaravan m_caravan;
        private readonly Rectangle m_position;
        private readonly IRenderable m_button;

        internal Buy(IUpgrade upgrade, ICaravan caravan, Rectangle position, IButtonFactory buttonFactory)
        {
            m_upgrade = upgrade;
            m_caravan = caravan;
            m_position = position;
            // The button fills the whole position rectangle given to this element.
            m_button = buttonFactory.Create(position, "Buy", BuyOne, ButtonStyle.Buy, CanBuyOne, ButtonSound.Default);
        }

        void IRenderable.Render(Matrix transformation, bool suppressInput, IFrameContext frameContext)
        {
            m_button.Render(transformation, suppressInput, frameContext);
        }

        /// <summary>
        /// Refuses the purchase if one unit costs more than the caravan's gold or the quantity has
        /// reached its limit. A price of 50 with exactly 50 gold still passes, because only a
        /// strictly greater price blocks it.
        /// </summary>
        private bool CanBuyOne()
        {
            int price = m_upgrade.CalculatePriceForQuantity(1);
            if (price > m_caravan.FoodGoldStore.Gold)
            {
                return false;
            }

            int current = m_upgrade.Quantity.CurrentValue;
            if (current >= m_upgrade.Quantity.Limit)
            {
                return false;
            }

            return true;
        }

        private void BuyOne()
        {
            m_caravan.Upgrading.Buy(m_upgrade, 1);
        }
    }
}
