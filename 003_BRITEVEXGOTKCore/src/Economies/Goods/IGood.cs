/*
 * Equatable good with a material and price boundaries, whose popularity ChangePopularity shifts up
 * or down.
 */
using System;
using BRITEVEX.GOTK.Core.Economies.Prices;

namespace BRITEVEX.GOTK.Core.Economies.Goods
{
    public interface IGood : IEquatable<IGood>
    {
        IMaterial Material { get; }
        IPriceBoundaries PriceBoundaries { get; }

        void ChangePopularity(GoodPopularityShiftType type);
    }
}
