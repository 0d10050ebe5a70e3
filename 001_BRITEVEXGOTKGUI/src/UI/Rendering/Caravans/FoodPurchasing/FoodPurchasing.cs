namespace BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.FoodPurchasing
{
    using Microsoft.Xna.Framework;
    using BRITEVEX.GOTK.Core.Caravans;
    using BRITEVEX.GOTK.GUI.FrameContexts;
    using BRITEVEX.GOTK.GUI.UI.Orientations;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.World;

    /// <summary>
    /// Renders the menu which allows for food to be purchased for the caravan.
    /// </summary>
    internal sealed class FoodPurchasing : IRenderable
    {
        #region Constants

        /// <summary>
        /// A small amount of food.
        /// </summary>
        private const int AMOUNT_SMALL = 100;

        /// <summary>
        /// A large amount of food.
        /// </summary>
        private const int AMOUNT_LARGE = 500;

        #endregion

        #region Fields

        /// <summary>
        /// The travelling caravan renderer to use.
        /// </summary>
        private readonly TravellingCaravanRenderer m_travellingCaravanRenderer;

        /// <summary>
        /// The food purchasing renderer to be used.
        /// </summary>
        private readonly FoodPurchasingRenderer m_renderer;

        /// <summary>
        /// The size to render the menu at.
        /// </summary>
        private readonly Rectangle m_position;

        /// <summary>
        /// The caravan for which food should be purchased for.
        /// </summary>
        private readonly ICaravan m_caravan;

        /// <summary>
        /// The buy small amount renderable.
        /// </summary>
        private readonly IRenderable m_buySmallAmount;

        /// <summary>
        /// The buy large amount renderable.
        /// </summary>
        private readonly IRenderable m_buyLargeAmount;

        #endregion

        #region Methods

        /// <summary>
        /// Creates a new FoodPurchasing object.
        /// </summary>
        /// <param name="buttonFactory">The button factory to be used.</param>
        /// <param name="travellingCaravanRenderer">The travelling caravan renderer to use.</param>
        /// <param name="renderer">The food purchasing renderer to be used.</param>
        /// <param name="position">The size to render the menu at.</param>
        /// <param name="caravan">The caravan for which food should be purchased for.</param>
        internal FoodPurchasing(Buttons.IButtonFactory buttonFactory, TravellingCaravanRenderer travellingCaravanRenderer, FoodPurchasingRenderer renderer, Rectangle position, ICaravan caravan)
        {
            m_travellingCaravanRenderer = travellingCaravanRenderer;
            m_renderer = renderer;
            m_position = position;
            m_caravan = caravan;

            // The two buttons share height and x; the second sits 40 pixels above the first,
            // leaving a 10-pixel gap between 30-pixel buttons.
            int buttonHeight = 30;

            // Lower button: 10 pixels above the menu bottom. For a menu ending at y = 300 it spans
            // y 260 to 290.
            Rectangle buySmallAmountPosition =
                new Rectangle(
                    m_position.Left + 90,
                    (m_position.Bottom - buttonHeight) - 10, 
                    80,
                    buttonHeight); 
            // The lower button buys the large amount; the position variable names are swapped
            // relative to what each button buys, so go by the amounts passed.
            m_buyLargeAmount = 
                buttonFactory.Create(
                    buySmallAmountPosition, 
                    "Buy For",
                    () => Buy(AMOUNT_LARGE), 
                    Buttons.ButtonStyle.Buy,
                    () => CanBuy(AMOUNT_LARGE),
                    Buttons.ButtonSound.Default);

            Rectangle buyLargeAmountPosition =
                new Rectangle(
                    m_position.Left + 90,
                    (m_position.Bottom - buttonHeight) - 10 - 40,
                    80,
                    buttonHeight);
            // The upper button buys the small amount.
            m_buySmallAmount =
                buttonFactory.Create(
                    buyLargeAmountPosition,
                    "Buy For",
                    () => Buy(AMOUNT_SMALL),
                    Buttons.ButtonStyle.Buy,
                    () => CanBuy(AMOUNT_SMALL),
                    Buttons.ButtonSound.Default);
        }

        /// <summary>
        /// Renders the menu.
        /// </summary>
        /// <param name="transformation">The world transformation to use.</param>
        /// <param name="suppressInput">Indicates whether or not input should be suppressed.</param>
        /// <param name="frameContext">The frame context to use.</param>
        void IRenderable.Render(Matrix transformation, bool suppressInput, IFrameContext frameContext)
        {
            // Calculate the gold costs of the two different amounts of food.
            int largeAmountCost = m_caravan.FoodGoldStore.CalculateGoldCostForFood(AMOUNT_LARGE);
            // Costs are recomputed every frame so the displayed prices follow any change in the
            // store's pricing.
            int smallAmountCost = m_caravan.FoodGoldStore.CalculateGoldCostForFood(AMOUNT_SMALL);

            m_renderer.Render(m_position, AMOUNT_SMALL, AMOUNT_LARGE, smallAmountCost, largeAmountCost);

            Rectangle caravanRenderPosition =
                new Rectangle(
                    m_position.Left + 18,
                    m_position.Top + 11,
                    50, 
                    50);
            // The caravan picture always faces east, placed as a 50x50 square near the menu's
            // top-left corner.
            m_travellingCaravanRenderer.Render(
                    caravanRenderPosition,
                    Orientation.East);

            // Buttons render after the background so they appear on top of it.
            m_buySmallAmount.Render(transformation, suppressInput, frameContext);
            m_buyLargeAmount.Render(transformation, suppressInput, frameContext);
        }

        /// <summary>
        /// A method which checks if the player can afford the given amount of food.
        /// </summary>
        /// <param name="amount">The amount of food.</param>
        /// <returns>
        /// A value indicating whether or not the player can afford the given amount of food.
        /// </returns>
        private bool CanBuy(int amount)
        {
            // Enabled only while current gold covers the full cost; the check runs through the
            // button's enabled getter each time it is queried.
            int cost = m_caravan.FoodGoldStore.CalculateGoldCostForFood(amount);

            return m_caravan.FoodGoldStore.Gold >= cost;
        }

        /// <summary>
        /// Buys the given amount of food for the caravan.
        /// </summary>
        /// <param name="amount">The amount of food.</param>
        private void Buy(int amount)
        {
            // Only reachable through a button whose enabled getter uses CanBuy, so the purchase is
            // requested when gold covered the cost at that check.
            m_caravan.FoodGoldStore.PurchaseFood(amount);
        }

        #endregion
    }
}
