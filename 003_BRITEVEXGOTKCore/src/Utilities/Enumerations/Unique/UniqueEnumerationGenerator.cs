/*
 * Wraps a source sequence in an enumerator bound to a limit and an equality comparer. The
 * enumerator is created once in the constructor, and every GetEnumerator call returns that same
 * instance, so all enumerations share one position.
 */
using System.Collections;
using System.Collections.Generic;

namespace BRITEVEX.GOTK.Core.Utilities.Enumerations.Unique
{
    internal sealed class UniqueEnumerationGenerator<T> : IEnumerable<T>
    {
        private readonly UniqueEnumerationGeneratorEnumerator<T> m_enumerator;

        internal UniqueEnumerationGenerator(IEnumerable<T> inner, int limit, IEqualityComparer<T> comparer)
        {
            m_enumerator = new UniqueEnumerationGeneratorEnumerator<T>(inner.GetEnumerator(), limit, comparer);
        }

        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            return m_enumerator;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_enumerator;
        }
    }
}
