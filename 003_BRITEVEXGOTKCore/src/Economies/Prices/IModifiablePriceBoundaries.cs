/*
 * Internal price boundaries that can be raised or lowered and that accept callbacks for their
 * modifications.
 */
namespace BRITEVEX.GOTK.Core.Economies.Prices
{
    internal interface IModifiablePriceBoundaries : IPriceBoundaries
    {
        void Modify(PriceBoundariesModificationTypes type);
        void AddModificationDelegate(PriceBoundariesModifiedDelegate callback);
    }
}
