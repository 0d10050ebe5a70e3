/*
 * Reports mouse state and whether a click began or ended inside a rectangle under a
 * transformation, and keeps a click history that can be cleared.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace BRITEVEX.GOTK.GUI.Input
{
    internal interface IMouseStateProvider
    {
        bool TryGetState(out MouseState state);
        bool HasClickedAndIsHoldingButtonInside(Rectangle position, Matrix transformation);
        bool HasFinishedClickingInside(Rectangle position, Matrix transformation, bool clearHistoryAfterSuccess = true);

        void ClearHistory();
    }
}
