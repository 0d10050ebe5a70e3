/*
 * Builds the internal route factory from a set of kingdoms, passing the given sequence straight to
 * its constructor.
 */
using System.Collections.Generic;

using BRITEVEX.GOTK.Core.Kingdoms;

namespace BRITEVEX.GOTK.Core.Caravans.Routes
{
    internal static class RouteFactoryFactory
    {
        internal static IRouteFactory Create(IEnumerable<IKingdom> availableKingdoms)
        {
            return new RouteFactory(availableKingdoms);
        }
    }
}
