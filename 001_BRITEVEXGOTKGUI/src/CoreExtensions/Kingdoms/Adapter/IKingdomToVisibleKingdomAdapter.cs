/*
 * Declares the conversion of a core kingdom into one carrying a crest and layout.
 */
using BRITEVEX.GOTK.Core.Kingdoms;

namespace BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms.Adapter
{
    internal interface IKingdomToVisibleKingdomAdapter
    {
        IVisibleKingdom Adapt(IKingdom kingdom);
    }
}
