/*
 * Supplies the current transformation matrix and shifts it by a scroll offset, with an option to
 * scroll partially.
 */
using Microsoft.Xna.Framework;

namespace BRITEVEX.GOTK.GUI.UI.Transformation
{
    internal interface ITransformationProvider
    {
        Matrix Transformation { get; }
        void ScrollBy(float deltaX, float deltaY, bool scrollPartially = false);
    }
}
