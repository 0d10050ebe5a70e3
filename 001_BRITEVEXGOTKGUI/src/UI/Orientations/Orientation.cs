/*
 * Lists eight compass directions, going anticlockwise from North.
 */
namespace BRITEVEX.GOTK.GUI.UI.Orientations
{
    internal enum Orientation
    {
        North,
        NorthWest,
        West,
        SouthWest,
        South,
        SouthEast,
        East,
        NorthEast,
    }
}
