/*
 * Wraps any sequence of locations as an ILocationGenerator by passing both enumerator requests
 * straight to it. Whether the locations are finite or endless depends on the wrapped sequence.
 */
using System.Collections;
using System.Collections.Generic;

namespace BRITEVEX.GOTK.Core.Kingdoms.Locations
{
    internal sealed class LocationGenerator : ILocationGenerator
    {
        private readonly IEnumerable<Location> m_genericGenerator;

        internal LocationGenerator(IEnumerable<Location> genericGenerator)
        {
            m_genericGenerator = genericGenerator;
        }

        IEnumerator<Location> IEnumerable<Location>.GetEnumerator()
        {
            return m_genericGenerator.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_genericGenerator.GetEnumerator();
        }
    }
}
