namespace BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.Upgrades.Buy.BuySet
{
    using Microsoft.Xna.Framework;
    using BRITEVEX.GOTK.Core.Caravans;
    using BRITEVEX.GOTK.Core.Caravans.Upgrading;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Sets;

    /// <summary>
    /// Creates buy sets.
    /// </summary>
    internal static class BuySetFactory
    {
        #region Methods

        /// <summary>
        /// Creates a new buy set.
        /// </summary>
        /// <param name="buyFactory">The buy factory to use.</param>
        /// <param name="where">The position to render the set at.</param>
        /// <param name="caravan">The caravan to display the buy set for.</param>
        /// <returns>
        /// A new buy set.
        /// </returns>
        internal static IRenderable Create(IBuyFactory buyFactory, Rectangle where, ICaravan caravan)
        {
            // One renderable per upgrade of the caravan, laid out by SetFactory within the given
            // area; each is bound to this caravan.
            IRenderable result =
                SetFactory.Create(
                    where, 
                    caravan.Upgrading.Upgrades, 
                    (item, position) =>
                    {
                        IRenderable renderable = buyFactory.Create(item, caravan, position);

                        return renderable;
                    });

            return result;
        }

        #endregion
    }
}
