/*
 * Equality comparer for goods that defers to each good's own Equals and GetHashCode.
 */
using System.Collections.Generic;

namespace BRITEVEX.GOTK.Core.Economies.Goods.Comparer
{
    internal sealed class GoodEqualityComparer : IEqualityComparer<IGood>
    {
        bool IEqualityComparer<IGood>.Equals(IGood x, IGood y)
        {
            return x.Equals(y);
        }

        int IEqualityComparer<IGood>.GetHashCode(IGood obj)
        {
            return obj.GetHashCode();
        }
    }
}
