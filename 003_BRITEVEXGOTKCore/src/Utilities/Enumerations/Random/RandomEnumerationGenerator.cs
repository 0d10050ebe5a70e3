/*
 * Presents a value-producing delegate as an endless sequence. Every GetEnumerator call returns the
 * same single enumerator, so separate enumerations share one stream and continue it rather than
 * starting again.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BRITEVEX.GOTK.Core.Utilities.Enumerations.Random
{
    internal sealed class RandomEnumerationGenerator<T> : IEnumerable<T>
    {
        private readonly IEnumerator<T> m_enumerator;

        internal RandomEnumerationGenerator(Func<T> generateNext)
        {
            m_enumerator = new RandomEnumerationGeneratorEnumerator<T>(generateNext);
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
