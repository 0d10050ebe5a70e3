/*
 * Public factory whose Create takes no arguments and returns a kingdom.
 */
namespace BRITEVEX.GOTK.Core.Kingdoms
{
    public interface IKingdomFactory
    {
        IKingdom Create();
    }
}
