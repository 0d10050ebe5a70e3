/*
 * Internal factory that builds an upgrading caravan around a given food and gold store.
 */
using BRITEVEX.GOTK.Core.Caravans.FoodGoldStore;

namespace BRITEVEX.GOTK.Core.Caravans.Upgrading
{
    internal interface IUpgradingCaravanFactory
    {
        IUpgradingCaravan Create(IFoodGoldStore foodGoldStore);
    }
}
