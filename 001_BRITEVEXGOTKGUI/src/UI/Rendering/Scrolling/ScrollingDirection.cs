/*
 * Lists the four directions in which content can scroll.
 */
namespace BRITEVEX.GOTK.GUI.UI.Rendering.Scrolling
{
    internal enum ScrollingDirection
    {
        North,
        South,
        East,
        West
    }
}
