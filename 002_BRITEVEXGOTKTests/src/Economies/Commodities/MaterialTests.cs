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
            IMaterial commodity = new Material(MaterialType.Gemstones, true, string.Empty);
            IMaterial other = new Material(MaterialType.Opium, true, string.Empty);

            // assert
            Assert.IsFalse(commodity.Equals(other));
            // Both the typed overload and the object overload are checked, so they must agree.
            Assert.IsFalse(commodity.Equals((object)other));

            // Distinct material types are expected to hash differently here as well.
            Assert.AreNotEqual(commodity.GetHashCode(), other.GetHashCode());
        }

        [Test]
        public void Equals_AreEqual()
        {
            // arrange
            IMaterial commodity = new Material(MaterialType.Gemstones, true, string.Empty);
            // Only the material type decides equality; the differing boolean is ignored.
            IMaterial other = new Material(MaterialType.Gemstones, false, string.Empty);

            // assert
            Assert.IsTrue(commodity.Equals(other));
            Assert.IsTrue(commodity.Equals((object)other));

            // Equal materials must hash alike to keep hashed collections consistent.
            Assert.AreEqual(commodity.GetHashCode(), other.GetHashCode());
        }
    }
}
