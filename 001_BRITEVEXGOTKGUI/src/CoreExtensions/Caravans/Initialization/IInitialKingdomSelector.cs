/*
 * Declares how one kingdom is chosen out of a given sequence of kingdoms.
 */
using BRITEVEX.GOTK.Core.Kingdoms;
using System.Collections.Generic;

namespace BRITEVEX.GOTK.GUI.CoreExtensions.Caravans.Initialization
{
    internal interface IInitialKingdomSelector
    {
        IKingdom Choose(IEnumerable<IKingdom> kingdoms);
    }
}
