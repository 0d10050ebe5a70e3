/*
 * Integer count that CurrentValue reads and that Add and Remove change.
 */
namespace BRITEVEX.GOTK.Core.Caravans.Trading.Inventory
{
    public interface IQuantity
    {
        int CurrentValue { get; }

        void Add(int amount);
        void Remove(int amount);
    }
}
