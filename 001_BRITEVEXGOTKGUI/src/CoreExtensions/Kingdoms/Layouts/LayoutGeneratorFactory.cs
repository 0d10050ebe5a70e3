namespace BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms.Layouts
{
    using System.Collections.Generic;
    using BRITEVEX.GOTK.Core.Utilities.DataStructures;
    using BRITEVEX.GOTK.Core.Utilities.Enumerations;
    using BRITEVEX.GOTK.Core.Utilities.Intervals;

    /// <summary>
    /// Generates layout generators.
    /// </summary>
    internal static class LayoutGeneratorFactory
    {
        #region Fields

        /// <summary>
        /// The interval within which the number of buildings in a layout should fall.
        /// </summary>
        private static readonly IInterval BuildingCountInterval = 
            new BoundaryInclusiveInterval(10, 14);

        #endregion

        #region Methods

        /// <summary>
        /// Creates a new LayoutGenerator object.
        /// </summary>
        /// <returns>
        /// A new LayoutGenerator object.
        /// </returns>
        internal static ILayoutGenerator Create()
        {
            // Layouts are produced by GenerateLayout up to LAYOUT_GENERATION_AMOUNT_LIMIT, with
            // LayoutComparer passed to decide when two layouts count as the same.
            IEnumerable<ILayout> layouts =
                EnumerationGeneratorFactory.Create(
                    GenerateLayout, Constants.LAYOUT_GENERATION_AMOUNT_LIMIT, new LayoutComparer());

            return new LayoutGenerator(layouts);
        }

        /// <summary>
        /// Generates a new layout.
        /// </summary>
        /// <returns>
        /// A new layout.
        /// </returns>
        private static ILayout GenerateLayout()
        {
            IEnumerable<int> buildingIdentifiers = GenerateBuildings();
            int marketIdentifier = GenerateMarket();

            return new Layout(buildingIdentifiers, marketIdentifier);
        }

        /// <summary>
        /// Generates new building identifiers.
        /// </summary>
        /// <returns>
        /// New building identifiers.
        /// </returns>
        private static IEnumerable<int> GenerateBuildings()
        {
            // Inclusive bounds, so a layout has between 10 and 14 buildings, both ends possible.
            int buildingCount = BuildingCountInterval.GetRandomWithin();
            // Upper bound is NUM_BUILDINGS - 1 so every identifier indexes
            // KingdomsTextures.Buildings; the same identifier may repeat within one layout.
            IInterval buildingIdentifiersInterval =
                new BoundaryInclusiveInterval(0, Constants.NUM_BUILDINGS - 1);

            // The generator lambda is called once per building, giving an independent random pick
            // each time.
            IEnumerable<int> buildingIdentifiers =
                EnumerableGeneration.Repeat(
                    () => buildingIdentifiersInterval.GetRandomWithin(), buildingCount);

            return buildingIdentifiers;
        }

        /// <summary>
        /// Generates a new market identifier.
        /// </summary>
        /// <returns>
        /// A new market identifier.
        /// </returns>
        private static int GenerateMarket()
        {
            // Inclusive range 0 to NUM_MARKETS - 1 matches the indices of
            // KingdomsTextures.Markets.
            IInterval marketIdentifiersInterval =
                new BoundaryInclusiveInterval(0, Constants.NUM_MARKETS - 1);

            return marketIdentifiersInterval.GetRandomWithin();
        }

        #endregion
    }
}
