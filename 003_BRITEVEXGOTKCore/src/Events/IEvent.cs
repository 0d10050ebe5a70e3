/*
 * Event that exposes its type and produces an outcome through GetOutcome.
 */
using BRITEVEX.GOTK.Core.Events.Outcomes;

namespace BRITEVEX.GOTK.Core.Events
{
    public interface IEvent
    {
        EventType Type { get; }
        IOutcome GetOutcome();
    }
}
