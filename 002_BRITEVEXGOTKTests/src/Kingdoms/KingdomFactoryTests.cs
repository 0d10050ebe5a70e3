/*
 * Checks how many commodities a kingdom factory gives each kingdom it creates, and that the
 * kingdoms it creates differ. Every economy is built from the same goods preset repeated a chosen
 * number of times. A fresh factory is then assembled from that economy, an area, and the name,
 * location and description generators. Zero, two or four goods must be traded in full. Four to
 * eight goods must yield every count from the factory's minimum up to the total, and repeated
 * creation must not yield equal kingdoms.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using BRITEVEX.GOTK.Core.Economies;
using BRITEVEX.GOTK.Core.Economies.Commodities;
using BRITEVEX.GOTK.Core.Economies.Goods.Presets;
using BRITEVEX.GOTK.Core.Kingdoms;
using BRITEVEX.GOTK.Core.Kingdoms.Descriptions;
using BRITEVEX.GOTK.Core.Kingdoms.Locations;
using BRITEVEX.GOTK.Core.Kingdoms.Names;

namespace BRITEVEX.GOTK.Tests.Kingdoms
{
    [TestFixture]
    internal sealed class KingdomFactoryTests
    {
        /// <summary>
        /// Runs before each test, so every test gets its own commodity factory.
        /// </summary>
        [SetUp]
        public void SetUp()
        {
            this.m_commodityFactory = CommodityFactoryFactory.Create();
        }

        [TestCase(0)]
        [TestCase(2)]
        [TestCase(4)]
        public void Create_UnderOrMinimumAmountOfGoods_AllAreSelected(int goodCount)
        {
            Area area = new Area(
                new Location(10.0, 10.0),
                new Location(1000.0, 1000.0)
            );

            // Repeated 100 times so that a factory that only sometimes picked fewer goods would
            // still be caught.
            for (int i = 0; i < 100; i++)
            {
                IEconomy economy = new Economy(Enumerable.Repeat(GoodsPresets.GEMSTONES, goodCount), this.m_commodityFactory);
                IKingdomFactory kingdomFactory = KingdomFactoryFactory.Create(
                    area,
                    economy,
                    NameGeneratorFactory.Create(),
                    LocationGeneratorFactory.Create(area),
                    DescriptionGeneratorFactory.Create()
                );

                IKingdom kingdom = kingdomFactory.Create();
                Assert.AreEqual(goodCount, kingdom.TradedCommodities.Count());
            }
        }

        [TestCase(4)]
        [TestCase(5)]
        [TestCase(7)]
        [TestCase(8)]
        public void Create_OverMinimumAmountOfGoods_MinimumToAllArePicked_AtLeastOnce(int count)
        {
            Area area = new Area(
                new Location(10.0, 10.0),
                new Location(1000.0, 1000.0)
            );

            int minimum = KingdomFactory.MINIMUM_GOODS_AMOUNT;

            HashSet<int> foundAmounts = new HashSet<int>();
            // 1000 creations are sampled, and each distinct traded count is recorded in the set.
            for (int i = 0; i < 1000; i++)
            {
                IEconomy economy = new Economy(Enumerable.Repeat(GoodsPresets.GEMSTONES, count), this.m_commodityFactory);

                IKingdomFactory kingdomFactory = KingdomFactoryFactory.Create(
                    area,
                    economy,
                    NameGeneratorFactory.Create(),
                    LocationGeneratorFactory.Create(area),
                    DescriptionGeneratorFactory.Create()
                );
                IKingdom kingdom = kingdomFactory.Create();

                foundAmounts.Add(kingdom.TradedCommodities.Count());
            }

            // Example: with 8 goods, every count from MINIMUM_GOODS_AMOUNT to 8 must appear. The
            // set-size check of 8 minus the minimum plus 1 then rules out any count outside that
            // range.
            for (int i = minimum; i <= count; i++)
            {
                Assert.IsTrue(foundAmounts.Contains(i));
            }

            Assert.AreEqual((count - minimum + 1), foundAmounts.Count);
        }

        [Test]
        public void Create_CreatesNonEqualKingdoms()
        {
            IEconomy economy = new Economy(Enumerable.Repeat(GoodsPresets.GEMSTONES, 1), this.m_commodityFactory);

            // The area here is far wider than in the other tests, which leaves the location
            // generator a large range.
            Area area = new Area(
                new Location(10, 10),
                new Location(1000000.0, 1000000.0)
            );

            IKingdomFactory kingdomFactory = KingdomFactoryFactory.Create(
                area,
                economy,
                NameGeneratorFactory.Create(),
                LocationGeneratorFactory.Create(area),
                DescriptionGeneratorFactory.Create()
            );

            // As many kingdoms as the name generation limit allows are created from a single
            // factory.
            int numKingdoms = Core.Kingdoms.Names.Constants.KINGDOM_NAME_GENERATION_AMOUNT_LIMIT;
            List<IKingdom> kingdoms = new List<IKingdom>();

            for (int i = 0; i < numKingdoms; i++)
            {
                kingdoms.Add(kingdomFactory.Create());
            }

            // Distinct uses the kingdoms' equality, so the counts match only if no two created
            // kingdoms compare equal.
            Assert.AreEqual(kingdoms.Count, kingdoms.Distinct().Count());
        }

        private ICommodityFactory m_commodityFactory;
    }
}
