/*
 * A Buy button for one commodity. Each press buys a single unit through the caravan's trading
 * component. Rendering is delegated to the button made by the factory, which receives BuyOne as
 * its action and CanBuyOne as its condition.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.GUI.FrameContexts;
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Economies.Commodities;
using BRITEVEX.GOTK.GUI.UI.Rendering;
using BRITEVEX.GOTK.GUI.UI.Rendering.Buttons;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.BuySell
{
    internal sealed class Buy : IRenderable
    {
        private readonly ICommodity m_commodity;
        private readonly ICaravan m_caravan;
        private readonly Rectangle m_position;
        private readonly IRenderable m_button;

        internal Buy(ICommodity commodity, ICaravan caravan, Rectangle position, IButtonFactory buttonFactory)
        {
            m_commodity = commodity;
            m_caravan = caravan;
            m_position = position;
            m_button = buttonFactory.Create(position, "Buy", BuyOne, ButtonStyle.Buy, CanBuyOne, ButtonSound.Default);
        }

        void IRenderable.Render(Matrix transformation, bool suppressInput, IFrameContext frameContext)
        {
            m_button.Render(transformation, suppressInput, frameContext);
        }

        /// <summary>
        /// Affordability is checked before supply. For example, a one-unit price of 12 against 10
        /// gold returns false; with enough gold but a quantity below 1, it also returns false.
        /// </summary>
        private bool CanBuyOne()
        {
            var cost = m_commodity.CalculatePriceForQuantity(1);
            if (cost > m_caravan.FoodGoldStore.Gold)
            {
                return false;
            }

            var supply = m_commodity.Quantity.CurrentValue;
            if (supply < 1)
            {
                return false;
            }

            return true;
        }

        private void BuyOne()
        {
            // Always trades exactly one unit per press; the quantity matches the price check in
            // CanBuyOne.
            m_caravan.Trading.Buy(m_commodity, 1);
        }
    }
}
