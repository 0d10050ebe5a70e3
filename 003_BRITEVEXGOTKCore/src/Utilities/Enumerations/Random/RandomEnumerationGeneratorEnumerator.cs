using System;
using System.Collections;
using System.Collections.Generic;

namespace BRITEVEX.GOTK.Core.Utilities.Enumerations.Random
{
    /// <summary>
    /// An enumerator that calls the delegate on every MoveNext and never ends.
    /// </summary>
    internal sealed class RandomEnumerationGeneratorEnumerator<T> : IEnumerator<T>
    {
        private readonly Func<T> m_generateNext;

        /// <summary>
        /// Holds default(T) until the first MoveNext.
        /// </summary>
        private T m_current;

        internal RandomEnumerationGeneratorEnumerator(Func<T> generateNext)
        {
            m_generateNext = generateNext;
        }

        T IEnumerator<T>.Current
        {
            get
            {
                return m_current;
            }
        }

        void IDisposable.Dispose()
        {
        }

        object IEnumerator.Current
        {
            get
            {
                return m_current;
            }
        }

        bool IEnumerator.MoveNext()
        {
            m_current = m_generateNext();
            // Always true, so a foreach over this never finishes without a break.
            return true;
        }

        /// <summary>
        /// Reset and Dispose do nothing, so the shared enumerator stays usable after First() or a
        /// foreach disposes it.
        /// </summary>
        void IEnumerator.Reset()
        {
        }
    }
}
