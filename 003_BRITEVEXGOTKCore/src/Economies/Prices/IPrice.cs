/*
 * Integer price that carries its boundaries and can attempt to fluctuate.
 */
namespace BRITEVEX.GOTK.Core.Economies.Prices
{
    public interface IPrice
    {
        int CurrentValue { get; }

        void AttemptToFluctuate();
        IPriceBoundaries PriceBoundaries { get; }
    }
}
