/*
 * Adds no members to IEnumerable<string>, so any implementer only has to supply an enumerator of
 * strings.
 */
using System.Collections.Generic;

namespace BRITEVEX.GOTK.Core.Kingdoms.Descriptions
{
    public interface IDescriptionGenerator : IEnumerable<string>
    {
    }
}
