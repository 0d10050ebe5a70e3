/*
 * Groups a caravan's upgrades, travel, trading and food-and-gold store behind one object, which
 * events read and change.
 */
using BRITEVEX.GOTK.Core.Caravans.FoodGoldStore;
using BRITEVEX.GOTK.Core.Caravans.Travelling;
using BRITEVEX.GOTK.Core.Caravans.Trading;
using BRITEVEX.GOTK.Core.Caravans.Upgrading;

namespace BRITEVEX.GOTK.Core.Caravans
{
	public interface ICaravan
	{
		IUpgradingCaravan Upgrading { get; }

		ITravellingCaravan Travelling { get; }

		ITradingCaravan Trading { get; }

		IFoodGoldStore FoodGoldStore { get; }
	}
}
