/*
 * Checks that two materials are equal, by both Equals overloads and by hash code, exactly when
 * their material types match.
 */
namespace BRITEVEX.GOTK.Tests.Economies.Commodities
{
    using BRITEVEX.GOTK.Core.Economies.Goods;
    using NUnit.Framework;

    [TestFixture]
    internal sealed class MaterialTests
    {
        [Test]
        public void Equals_AreNotEqual()
        {
            // arrange
            IMaterial material = new Material(MaterialType.Gemstones, true, string.Empty);
            IMaterial other = new Material(MaterialType.Opium, true, string.Empty);

            // assert
            Assert.IsFalse(material.Equals(other));
            Assert.IsFalse(material.Equals((object)other));

            // Unequal objects may share a hash code in general, so this assertion pins the hashes
            // of these two particular types apart.
            Assert.AreNotEqual(material.GetHashCode(), other.GetHashCode());
        }

        [Test]
        public void Equals_AreEqual()
        {
            // arrange
            IMaterial material = new Material(MaterialType.Gemstones, true, string.Empty);
            // Only the boolean argument differs, so that flag must play no part in equality or
            // hashing.
            IMaterial other = new Material(MaterialType.Gemstones, false, string.Empty);

            // assert
            Assert.IsTrue(material.Equals(other));
            Assert.IsTrue(material.Equals((object)other));

            Assert.AreEqual(material.GetHashCode(), other.GetHashCode());
        }
    }
}
