/*
 * Checks the bound of the generator from NameGeneratorFactory.Create: names must not repeat,
 * exactly the limit can be drawn, and one more throws OverflowException.
 */
using System.Linq;
using NUnit.Framework;
using BRITEVEX.GOTK.Core.Kingdoms.Names;

namespace BRITEVEX.GOTK.Tests.Kingdoms.Names
{
    [TestFixture]
    internal sealed class NameGeneratorTests
    {
        [Test]
        public void Generator_NamesAreUnique()
        {
            var generator = NameGeneratorFactory.Create();

            var actual = generator.Take(Constants.KINGDOM_NAME_GENERATION_AMOUNT_LIMIT/2).ToArray();

            Assert.AreEqual(actual.Count(), actual.Distinct().Count());
        }

        [Test]
        public void Generator_DoesNotThrowIfRightAtLimit()
        {
            var generator = NameGeneratorFactory.Create();

            Assert.DoesNotThrow(() => generator.Take(Constants.KINGDOM_NAME_GENERATION_AMOUNT_LIMIT).ToArray());
        }

        [Test]
        public void Generator_ThrowsIfLimitExceeded()
        {
            var generator = NameGeneratorFactory.Create();

            // Take is deferred, so nothing is drawn until ToArray enumerates inside the lambda,
            // where Assert.Throws can catch the error.
            Assert.Throws<System.OverflowException>(() => generator.Take(Constants.KINGDOM_NAME_GENERATION_AMOUNT_LIMIT + 1).ToArray());
        }
    }
}
