/*
 * Direction passed to IGood.ChangePopularity, with the explicit values ten and twenty.
 */
namespace BRITEVEX.GOTK.Core.Economies.Goods
{
    public enum GoodPopularityShiftType
    {
        MorePopular = 10,
        LessPopular = 20
    }
}
