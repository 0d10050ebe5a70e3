/*
 * Describes a raw material by its type, legality and description text. Equality, hash code and
 * ToString use only the type, so materials of one type compare equal whatever their legality or
 * description.
 */
using System;

namespace BRITEVEX.GOTK.Core.Economies.Goods
{
    internal sealed class Material : IMaterial, IEquatable<IMaterial>
    {
        private readonly bool m_isLegal;

        private readonly MaterialType m_type;

        private readonly string m_description;

        internal Material(MaterialType type, bool isLegal, string description)
        {
            m_type = type;

            m_isLegal = isLegal;

            m_description = description;
        }

        MaterialType IMaterial.Type { get { return m_type; } }

        bool IMaterial.IsLegal { get { return m_isLegal; } }

        string IMaterial.Description { get { return m_description; } }

        bool IEquatable<IMaterial>.Equals(IMaterial other)
        {
            return Equals(other);
        }

        /// <summary>
        /// Null and objects that do not implement IMaterial give false; otherwise the two types are
        /// compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj as IMaterial) == null)
            {
                return false;
            }

            var asGood = (IMaterial)obj;

            return m_type.Equals(asGood.Type);
        }

        public override int GetHashCode()
        {
            return m_type.GetHashCode();
        }

        public override string ToString()
        {
            return m_type.ToString();
        }
    }
}
