/*
 * Exposes a supplied string sequence as a name generator. Both enumerators come from the wrapped
 * sequence, so each enumeration asks that sequence for a new enumerator and yields what it yields.
 */
using System.Collections;
using System.Collections.Generic;

namespace BRITEVEX.GOTK.Core.Kingdoms.Names
{
    internal sealed class NameGenerator : INameGenerator
    {
        private readonly IEnumerable<string> m_genericGenerator;

        internal NameGenerator(IEnumerable<string> genericGenerator)
        {
            m_genericGenerator = genericGenerator;
        }

        IEnumerator<string> IEnumerable<string>.GetEnumerator()
        {
            return m_genericGenerator.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_genericGenerator.GetEnumerator();
        }
    }
}
