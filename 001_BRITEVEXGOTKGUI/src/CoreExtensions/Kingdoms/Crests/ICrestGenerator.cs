/*
 * Declares a crest source that callers read by enumerating it.
 */
using System.Collections.Generic;

namespace BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms.Crests
{
    internal interface ICrestGenerator : IEnumerable<ICrest>
    {
    }
}
