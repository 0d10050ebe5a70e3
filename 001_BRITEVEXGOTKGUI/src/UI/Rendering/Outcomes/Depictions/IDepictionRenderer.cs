/*
 * Reports whether it can draw a given event, and draws that event into a rectangle.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.Core.Events;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Outcomes.Depictions
{
    internal interface IDepictionRenderer
    {
        bool CanRender(IEvent theEvent);

        void Render(Rectangle where, IEvent theEvent);
    }
}
