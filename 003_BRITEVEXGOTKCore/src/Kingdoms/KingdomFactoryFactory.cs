/*
 * Creates kingdoms by drawing a name, a location and a description from their generators. Each
 * kingdom is given a random subset of the economy's goods, turned into commodities. The public
 * static wrapper only exposes the internal factory. Each kingdom takes the next id from a counter
 * kept by the factory, starting at 0.
 */
using BRITEVEX.GOTK.Core.Economies;
using BRITEVEX.GOTK.Core.Economies.Commodities;
using BRITEVEX.GOTK.Core.Economies.Goods;
using BRITEVEX.GOTK.Core.Kingdoms.Descriptions;
using BRITEVEX.GOTK.Core.Kingdoms.Locations;
using BRITEVEX.GOTK.Core.Kingdoms.Names;
using BRITEVEX.GOTK.Core.Utilities.DataStructures;
using BRITEVEX.GOTK.Core.Utilities.Intervals;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace BRITEVEX.GOTK.Core.Kingdoms
{
    public static class KingdomFactoryFactory
    {
        public static IKingdomFactory Create(Area worldArea, IEconomy economy, INameGenerator nameGenerator, ILocationGenerator locationGenerator, IDescriptionGenerator descriptionGenerator)
        {
            return new KingdomFactory(worldArea, economy, nameGenerator, locationGenerator, descriptionGenerator);
        }
    }

    internal sealed class KingdomFactory : IKingdomFactory
    {
        internal const int MINIMUM_GOODS_AMOUNT = 4;
        internal const int MAXIMUM_GOOD_AMOUNT = 8;
        private readonly INameGenerator m_nameGenerator;
        private readonly ILocationGenerator m_locationGenerator;
        private readonly IDescriptionGenerator m_descriptionGenerator;
        private readonly Area m_worldArea;
        private readonly IEconomy m_economy;
        private long m_lastKingdomId = -1;

        internal KingdomFactory(Area worldArea, IEconomy economy, INameGenerator nameGenerator, ILocationGenerator locationGenerator, IDescriptionGenerator descriptionGenerator)
        {
            m_worldArea = worldArea;
            m_economy = economy;
            m_nameGenerator = nameGenerator;
            m_locationGenerator = locationGenerator;
            m_descriptionGenerator = descriptionGenerator;
        }

        IKingdom IKingdomFactory.Create()
        {
            // Each generator is read with First(), so kingdoms vary only if each new enumeration
            // yields a fresh value.
            string name = m_nameGenerator.First();
            Location location = m_locationGenerator.First();

            string description = m_descriptionGenerator.First();
            // The substitution runs after the name is drawn, so it is given this kingdom's name.
            description = PostGenerationSubstitutions.Perform(description, name);

            IEnumerable<IGood> goods = SelectGoods();
            IEnumerable<ICommodity> commodities = goods.Select(x => m_economy.CreateCommodity(x));
            // ToList runs the Select once here, so each commodity is created a single time rather
            // than on every enumeration of the kingdom's collection.
            ReadOnlyCollection<ICommodity> readOnlyCommodities = new ReadOnlyCollection<ICommodity>(commodities.ToList());

            ++m_lastKingdomId;
            return new Kingdom(description, name, readOnlyCommodities, location, m_lastKingdomId);
        }

        private IEnumerable<IGood> SelectGoods()
        {
            IGood[] goods = m_economy.Goods.ToArray();
            // Shuffling a copy and then taking a prefix picks distinct goods at random.
            goods.ShuffleInPlace();

            // Both bounds are capped at the number of goods: with 20 goods the count is 4 to 8,
            // with 6 it is 4 to 6, and with 3 it is 3 to 3.
            int lowBound = Math.Min(MINIMUM_GOODS_AMOUNT, goods.Length);
            int highBound = Math.Min(MAXIMUM_GOOD_AMOUNT, goods.Length);
            IInterval interval = new BoundaryInclusiveInterval(lowBound, highBound);
            int amountToTake = interval.GetRandomWithin();
            // Take is lazy over the local shuffled array; Create makes it concrete with ToList.
            return goods.Take(amountToTake);
        }
    }
}
