/*
 * Verifies that EconomyFactory.Create gives each economy its own good objects and never repeats a
 * material within one economy, comparing economies only through their public Goods sequence.
 */
using System.Linq;
using NUnit.Framework;
using BRITEVEX.GOTK.Core.Economies;
using BRITEVEX.GOTK.Core.Economies.Goods;

namespace BRITEVEX.GOTK.Tests.Economies
{
    [TestFixture]
    internal sealed class EconomyFactoryTests
    {
        [Test]
        public void Create_GoodsReferencesAreDistinct_AcrossDifferentEconomies()
        {
            var economy1 = EconomyFactory.Create();
            var economy2 = EconomyFactory.Create();

            var goods = economy1.Goods.Concat(economy2.Goods).ToArray();

            // Pairs start at i1 + 1, so each unordered pair is compared once, and goods from the
            // same economy are checked against each other too.
            for (var i1 = 0; i1 < goods.Length - 1; i1++)
            {
                for (var i2 = i1 + 1; i2 < goods.Length; i2++)
                {
                    Assert.IsFalse(ReferenceEquals(goods[i1], goods[i2]));
                }
            }
        }

        [Test]
        public void Create_NoRepeatedMaterials_WithinOneEconomy()
        {
            var economy = EconomyFactory.Create();

            var materials = economy.Goods
                .Select(x => x.Material)
                .ToArray();

            Assert.AreEqual(materials.Length, materials.Distinct().Count());
        }
    }
}
