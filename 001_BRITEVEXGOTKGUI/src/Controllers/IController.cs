/*
 * Declares the kinds of controller and the contract for a controller that runs one frame and
 * reports a result.
 */
namespace BRITEVEX.GOTK.GUI.Controllers
{
    internal enum ControllerType
    {
        Null,
        Game,
        Menu,
        Credits,
        Victory,
        Hints
    }

    internal interface IController
    {
        ControllerType Type { get; }

        ControllerFrameResult Frame();
    }
}
