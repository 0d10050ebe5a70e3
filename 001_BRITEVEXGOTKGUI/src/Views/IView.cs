/*
 * Declares rendering a view, with flags to suppress input and to disable it.
 */
namespace BRITEVEX.GOTK.GUI.Views
{
    internal interface IView
    {
        void Render(bool suppressInput, bool isDisabled);
    }
}
