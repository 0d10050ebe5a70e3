/*
 * Wraps another enumerator and yields only values not seen before under the given comparer. It
 * throws OverflowException once the limit of distinct values has been yielded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace BRITEVEX.GOTK.Core.Utilities.Enumerations.Unique
{
    internal sealed class UniqueEnumerationGeneratorEnumerator<T> : IEnumerator<T>
    {
        #region Private Read-Only Fields

        private readonly IEnumerator<T> m_inner;
        /// <summary>
        /// Records each value handed out; the comparer decides what counts as a repeat.
        /// </summary>
        private readonly HashSet<T> m_alreadyGenerated;
        private readonly int m_limit;

        #endregion

        #region Private Fields

        private T m_current;

        #endregion

        #region Internal Constructors

        internal UniqueEnumerationGeneratorEnumerator(IEnumerator<T> inner, int limit, IEqualityComparer<T> comparer)
        {
            m_inner = inner;
            m_alreadyGenerated = new HashSet<T>(comparer);
            m_limit = limit;
        }

        #endregion

        #region IEnumerator Members

        bool IEnumerator.MoveNext()
        {
            // The limit is checked before advancing, so with a limit of 2 the third MoveNext
            // throws even if the inner enumerator has more values.
            if (m_alreadyGenerated.Count >= m_limit)
                throw new OverflowException(string.Format("Cannot generate more than {0} names", m_limit));

            if (!m_inner.MoveNext())
                return false;

            m_current = GenerateName();
            m_alreadyGenerated.Add(m_current);

            return true;
        }

        void IEnumerator.Reset()
        {
            return;
        }

        object IEnumerator.Current
        {
            get { return m_current; }
        }

        #endregion

        #region IEnumerator<T> Members

        T IEnumerator<T>.Current
        {
            get { return m_current; }
        }

        #endregion

        #region Private Methods

        private T GenerateName()
        {
            var retVal = m_inner.Current;

            // Skips repeats by advancing the inner enumerator: inner values a, a, b give a on the
            // first call and b on the second. If the inner enumerator runs out while skipping,
            // this throws instead of returning false.
            while (m_alreadyGenerated.Contains(retVal))
            {
                if (!m_inner.MoveNext())
                    throw new OverflowException(string.Format("Inner cannot MoveNext()"));

                retVal = m_inner.Current;
            }

            return retVal;
        }

        #endregion

        #region IDisposable Members

        void IDisposable.Dispose()
        {
            return;
        }

        #endregion
    }
}
