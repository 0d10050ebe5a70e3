/*
 * Represents a tradeable good as a material paired with price boundaries that shift when
 * popularity changes. Equality, hash code and text all come from the material alone, so two goods
 * with the same material are equal even if their boundaries differ.
 */
using System;

using BRITEVEX.GOTK.Core.Economies.Prices;

namespace BRITEVEX.GOTK.Core.Economies.Goods
{
    internal sealed class Good : IGood, IEquatable<IGood>
    {
        private readonly IMaterial m_material;

        private readonly IModifiablePriceBoundaries m_priceBoundaries;

        internal Good(IMaterial material, IModifiablePriceBoundaries priceBoundaries)
        {
            m_priceBoundaries = priceBoundaries;

            m_material = material;
        }

        IMaterial IGood.Material { get { return m_material; } }

        void IGood.ChangePopularity(GoodPopularityShiftType type)
        {
            // The popularity shift is converted into a boundary modification, which also runs the
            // boundaries' registered callbacks.
            m_priceBoundaries.Modify(GoodPopularityShiftTypeConverter.Convert(type));
        }

        IPriceBoundaries IGood.PriceBoundaries { get { return m_priceBoundaries; } }

        bool IEquatable<IGood>.Equals(IGood other)
        {
            return Equals(other);
        }

        public override bool Equals(object obj)
        {
            // Null and any object that does not implement IGood compare unequal.
            if ((obj as IGood) == null)
            {
                return false;
            }

            var asGood = (IGood)obj;

            return m_material.Equals(asGood.Material);
        }

        public override int GetHashCode()
        {
            return m_material.GetHashCode();
        }

        public override string ToString()
        {
            return m_material.ToString();
        }
    }
}
