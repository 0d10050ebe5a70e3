/*
 * Maps a good's popularity shift to a price-boundaries change: more popular becomes Increase, less
 * popular becomes Decrease.
 */
using System;
using BRITEVEX.GOTK.Core.Economies.Prices;

namespace BRITEVEX.GOTK.Core.Economies.Goods
{
    internal static class GoodPopularityShiftTypeConverter
    {
        internal static PriceBoundariesModificationTypes Convert(GoodPopularityShiftType type)
        {
            switch(type)
            {
                case GoodPopularityShiftType.MorePopular:
                    return PriceBoundariesModificationTypes.Increase;

                case GoodPopularityShiftType.LessPopular:
                    return PriceBoundariesModificationTypes.Decrease;

                // Any other value, including an undefined integer cast to the enum, throws
                // ArgumentException naming the "type" parameter.
                default:
                    throw new ArgumentException(string.Format("Unknown type {0}", type.ToString()), "type");
            }
        }
    }
}
