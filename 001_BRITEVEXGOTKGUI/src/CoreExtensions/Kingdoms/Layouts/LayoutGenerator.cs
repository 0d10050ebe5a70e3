/*
 * Exposes a supplied sequence of layouts as an ILayoutGenerator by handing every enumeration,
 * generic or not, to that sequence, so a lazy source is re-run on each enumeration.
 */
using System.Collections.Generic;

namespace BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms.Layouts
{
    internal sealed class LayoutGenerator :
        ILayoutGenerator
    {
        private readonly IEnumerable<ILayout> m_genericGenerator;
        internal LayoutGenerator(IEnumerable<ILayout> genericGenerator)
        {
            m_genericGenerator = genericGenerator;
        }

        IEnumerator<ILayout> IEnumerable<ILayout>.GetEnumerator()
        {
            return m_genericGenerator.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_genericGenerator.GetEnumerator();
        }
    }
}
