/*
 * A mouse provider that reports no input. TryGetState yields the default state and false, and both
 * click checks return false, so anything given it draws without reacting to the mouse.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace BRITEVEX.GOTK.GUI.Input
{
    internal sealed class NullMouseStateProvider : IMouseStateProvider
    {
        /// <summary>
        /// The constructor is private, so the static Instance is the only object of this type.
        /// </summary>
        private NullMouseStateProvider()
        {

        }

        bool IMouseStateProvider.TryGetState(out MouseState state)
        {
            state = default(MouseState);
            return false;
        }

        bool IMouseStateProvider.HasClickedAndIsHoldingButtonInside(Rectangle position, Matrix transformation)
        {
            return false;
        }

        bool IMouseStateProvider.HasFinishedClickingInside(Rectangle position, Matrix transformation, bool clearHistoryAfterSuccess)
        {
            return false;
        }

        void IMouseStateProvider.ClearHistory()
        {
        }

        /// <summary>
        /// The class holds no state, so this one shared object serves every caller.
        /// </summary>
        internal static IMouseStateProvider Instance = new NullMouseStateProvider();
    }
}
