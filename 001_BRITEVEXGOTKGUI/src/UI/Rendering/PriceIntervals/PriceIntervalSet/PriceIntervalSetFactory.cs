namespace BRITEVEX.GOTK.GUI.UI.Rendering.PriceIntervals.PriceIntervalSet
{
    using System;
    using System.Linq;
    using BRITEVEX.GOTK.Core.Caravans;
    using BRITEVEX.GOTK.Core.Economies.Commodities;
    using BRITEVEX.GOTK.Core.Economies.Prices;
    using BRITEVEX.GOTK.Core.Kingdoms;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Sets;
    using BRITEVEX.GOTK.GUI.CoreExtensions.Utilities;
    using Microsoft.Xna.Framework;

    /// <summary>
    /// Provides a method of creating the price interval set.
    /// </summary>
    internal static class PriceIntervalSetFactory
    {
        /// <summary>
        /// Creates a price interval set.
        /// </summary>
        /// <param name="priceIntervalFactory">
        /// A price interval factory.
        /// </param>
        /// <param name="where">
        /// Where it's going to go.
        /// </param>
        /// <param name="caravan">
        /// The caravan requesting the rendering.
        /// </param>
        /// <param name="kingdom">
        /// The kingdom for which we want to display.
        /// </param>
        /// <returns>
        /// The renderable created.
        /// </returns>
        internal static IRenderable Create(IPriceIntervalFactory priceIntervalFactory, Rectangle where, ICaravan caravan, IKingdom kingdom)
        {
            // Uses the same reordering as the traded prices, so boundaries line up with the goods
            // above; the kingdom argument is not used.
            var commodities = Utilities.RearrangeCurrentKingdomCommoditiesToMatchCaravan(caravan);
            // A null commodity gives null boundaries rather than failing, keeping empty slots in
            // the set so positions stay aligned.
            Func<ICommodity, IPriceBoundaries> converter = x => x == null ? null : x.Price.PriceBoundaries;
            var priceBoundariesRaw = commodities.Select(x => converter(x));
            Func<IPriceBoundaries, Rectangle, IRenderable> createItem = (item, position) =>
            {
                IRenderable priceInterval = priceIntervalFactory.Create(item, position);
                return priceInterval;
            };
            // The set lays out one renderable per entry, each created through the price interval
            // factory with its position.
            var set = SetFactory.Create(where, priceBoundariesRaw, createItem);
            return set;
        }
    }
}
