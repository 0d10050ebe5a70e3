using System.Collections;
using System.Collections.Generic;


namespace BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms.Crests
{
    /// <summary>
    /// A class that generates crests.
    /// </summary>
    internal sealed class CrestGenerator : ICrestGenerator
    {
        /// <summary>
        /// Enumeration is passed straight through to this sequence, so each enumeration of the
        /// generator yields whatever the wrapped sequence yields, including repeated or lazily
        /// produced crests.
        /// </summary>
        private readonly IEnumerable<ICrest> m_genericGenerator;

        /// <summary>
        /// Constructs a new CrestGenerator instance.
        /// </summary>
        /// <param name="genericGenerator">The generator to delegate implementation to a generic type of IEnumerable.</param>
        internal CrestGenerator(IEnumerable<ICrest> genericGenerator)
        {
            m_genericGenerator = genericGenerator;
        }

        /// <see cref="IEnumerable{T}.GetEnumerator"/>
        IEnumerator<ICrest> IEnumerable<ICrest>.GetEnumerator()
        {
            // Both the generic and non-generic enumerators come from the same wrapped sequence, so
            // foreach over either interface sees identical items.
            return m_genericGenerator.GetEnumerator();
        }

        /// <see cref="IEnumerable.GetEnumerator"/>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_genericGenerator.GetEnumerator();
        }
    }
}
