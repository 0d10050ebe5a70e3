/*
 * Wraps the given visible kingdoms in a new KingdomToVisibleKingdomAdapter on each call, returned
 * through its interface.
 */
using System.Collections.Generic;

namespace BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms.Adapter
{
    internal static class KingdomToVisibleKingdomAdapterFactory
    {
        internal static IKingdomToVisibleKingdomAdapter Create(IEnumerable<IVisibleKingdom> kingdoms)
        {
            return new KingdomToVisibleKingdomAdapter(kingdoms);
        }
    }
}
