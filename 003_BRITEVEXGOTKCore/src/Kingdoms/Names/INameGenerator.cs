/*
 * An empty interface over IEnumerable<string>, with the same shape as the description interface,
 * so callers simply iterate it.
 */
using System.Collections.Generic;

namespace BRITEVEX.GOTK.Core.Kingdoms.Names
{
    public interface INameGenerator : IEnumerable<string>
    {
    }
}
