/*
 * Declares a factory that builds a new visible kingdom without taking any inputs.
 */
using BRITEVEX.GOTK.Core.Kingdoms;

namespace BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms
{
    internal interface IVisibleKingdomFactory
    {
        IVisibleKingdom Create();
    }
}
