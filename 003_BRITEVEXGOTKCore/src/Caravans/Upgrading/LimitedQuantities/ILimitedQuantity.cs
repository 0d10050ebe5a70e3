/*
 * Quantity that adds a Limit to IQuantity's current value, Add and Remove.
 */
using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;

namespace BRITEVEX.GOTK.Core.Caravans.Upgrading.LimitedQuantities
{
    public interface ILimitedQuantity : IQuantity
    {
        int Limit { get; }
    }
}
