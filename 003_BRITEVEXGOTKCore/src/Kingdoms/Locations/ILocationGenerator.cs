/*
 * Declares nothing beyond IEnumerable<Location>, so consumers get locations only by enumerating
 * it.
 */
using System.Collections.Generic;

namespace BRITEVEX.GOTK.Core.Kingdoms.Locations
{
    public interface ILocationGenerator : IEnumerable<Location>
    {
    }
}
