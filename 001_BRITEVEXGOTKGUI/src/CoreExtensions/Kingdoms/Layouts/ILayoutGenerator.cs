/*
 * Declares a layout source that callers read by enumerating it.
 */
using System.Collections.Generic;

namespace BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms.Layouts
{
    internal interface ILayoutGenerator : IEnumerable<ILayout>
    {
    }
}
