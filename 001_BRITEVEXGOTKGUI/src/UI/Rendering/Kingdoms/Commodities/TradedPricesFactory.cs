namespace BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.Commodities
{
    using System;
    using System.Linq;
    using BRITEVEX.GOTK.Core.Caravans;
    using BRITEVEX.GOTK.Core.Economies.Commodities;
    using BRITEVEX.GOTK.GUI.CoreExtensions.Utilities;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Prices;
    using Microsoft.Xna.Framework;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Prices.PricesSet;

    /// <summary>
    /// Provides a method of creating traded price sets.
    /// </summary>
    internal static class TradedPricesFactory
    {
        /// <summary>
        /// Creates a traded price set.
        /// </summary>
        /// <param name="priceFactory">
        /// A factory for the creation of prices.
        /// </param>
        /// <param name="where">
        /// Where it's going to go.
        /// </param>
        /// <param name="caravan">
        /// The caravan in question.
        /// </param>
        /// <returns>
        /// The renderable created.
        /// </returns>
        internal static IRenderable Create(
            IPriceFactory priceFactory,
            Rectangle where,
            ICaravan caravan)
        {
            // Commodities are reordered to match the caravan's order, so each price lines up under
            // its matching good.
            var goods = Utilities.RearrangeCurrentKingdomCommoditiesToMatchCaravan(caravan);
            // Each slot shows the commodity's current price value.
            IRenderable single = PricesSetFactory.Create<ICommodity>(priceFactory, where, goods, x => x.Price.CurrentValue);
            return single;
        }
    }
}
