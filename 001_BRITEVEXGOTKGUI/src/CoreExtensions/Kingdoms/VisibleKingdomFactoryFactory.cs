/*
 * Wires the location, name and description generators into a core kingdom factory for one world
 * area and economy. It then pairs that factory with crest and layout generators in a
 * VisibleKingdomFactory, which is what callers receive.
 */
namespace BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms
{
    using System;
    using System.Linq;
    using BRITEVEX.GOTK.Core.Economies;
    using BRITEVEX.GOTK.Core.Kingdoms;
    using BRITEVEX.GOTK.Core.Kingdoms.Descriptions;
    using BRITEVEX.GOTK.Core.Kingdoms.Locations;
    using BRITEVEX.GOTK.Core.Kingdoms.Names;
    using BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms.Crests;
    using BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms.Layouts;

    internal static class VisibleKingdomFactoryFactory
    {
        internal static IVisibleKingdomFactory Create(Area worldArea, IEconomy economy)
        {
            // The same world area is given to both the location generator and the kingdom factory.
            ILocationGenerator locationGenerator = LocationGeneratorFactory.Create(worldArea);
            INameGenerator nameGenerator = NameGeneratorFactory.Create();
            IDescriptionGenerator descriptionGenerator = DescriptionGeneratorFactory.Create();
            IKingdomFactory kingdomFactory = KingdomFactoryFactory.Create(worldArea, economy, nameGenerator, locationGenerator, descriptionGenerator);
            ICrestGenerator crestGenerator = CrestGeneratorFactory.Create();
            ILayoutGenerator layoutGenerator = LayoutGeneratorFactory.Create();
            IVisibleKingdomFactory visibleKingdomFactory = new VisibleKingdomFactory(kingdomFactory, crestGenerator, layoutGenerator);
            return visibleKingdomFactory;
        }
    }
}
