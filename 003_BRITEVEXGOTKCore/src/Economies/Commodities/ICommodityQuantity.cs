/*
 * Stock count that can be sold down or can attempt to replenish.
 */
namespace BRITEVEX.GOTK.Core.Economies.Commodities
{
    public interface ICommodityQuantity
    {
        int CurrentValue { get; }

        void AttemptToReplenish();
        void Sell(int amount);
    }
}
