/*
 * Internal provider whose TryProvide returns a success flag and hands back an event through an out
 * parameter.
 */
namespace BRITEVEX.GOTK.Core.Events.Implementations
{
    internal interface IEventProvider
    {
        bool TryProvide(out IEvent theEvent);
    }
}
