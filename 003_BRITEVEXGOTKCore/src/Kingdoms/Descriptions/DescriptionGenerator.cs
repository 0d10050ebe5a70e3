/*
 * Adapts any sequence of strings into an IDescriptionGenerator by forwarding both GetEnumerator
 * methods to the wrapped sequence, so enumerating the generator yields exactly what that sequence
 * yields, with no caching or filtering added here.
 */
using System.Collections;
using System.Collections.Generic;

namespace BRITEVEX.GOTK.Core.Kingdoms.Descriptions
{
    internal sealed class DescriptionGenerator : IDescriptionGenerator
    {
        #region Private Read-Only Fields

        private readonly IEnumerable<string> m_genericGenerator;

        #endregion

        #region Internal Constructors

        internal DescriptionGenerator(IEnumerable<string> genericGenerator)
        {
            m_genericGenerator = genericGenerator;
        }

        #endregion

        #region IEnumerable<string> Members

        IEnumerator<string> IEnumerable<string>.GetEnumerator()
        {
            return m_genericGenerator.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_genericGenerator.GetEnumerator();
        }

        #endregion
    }
}
