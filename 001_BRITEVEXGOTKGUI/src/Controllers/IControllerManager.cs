/*
 * Declares a call that takes the current controller and returns a controller to use in its place.
 */
namespace BRITEVEX.GOTK.GUI.Controllers
{
    internal interface IControllerManager
    {
        IController ExecuteAndReturn(IController current);
    }
}
