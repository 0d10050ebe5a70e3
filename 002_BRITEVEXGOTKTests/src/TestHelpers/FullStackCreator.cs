/*
 * Builds a connected economy, kingdom list and caravan for tests that need the whole game state.
 * Every kingdom comes from one factory that shares a single economy and a 100000 by 100000 area.
 * The caravan starts at the first kingdom, can reach all the generated kingdoms, and uses a store
 * created with 1000 and 1000.
 */
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Caravans.FoodGoldStore;
using BRITEVEX.GOTK.Core.Economies;
using BRITEVEX.GOTK.Core.Kingdoms.Locations;
using BRITEVEX.GOTK.Core.Kingdoms;
using BRITEVEX.GOTK.Core.Kingdoms.Names;
using BRITEVEX.GOTK.Core.Kingdoms.Descriptions;
using System.Collections.Generic;
using System.Linq;

namespace BRITEVEX.GOTK.Tests.TestHelpers
{
	internal static class FullStackCreator
	{
		#region Methods

		internal static void CreateStack(int kingdomQuantity, out IEconomy economy, out ICaravan caravan, out IEnumerable<IKingdom> kingdoms)
		{
			var topLeft				= new Location(0.0, 0.0);
			var opposite			= new Location(100000.0, 100000.0);
			var gridArea			= new Area(topLeft, opposite);
			var economyTemp			= EconomyFactory.Create();
			var kingdomFactory		= KingdomFactoryFactory.Create(gridArea,
																   economyTemp,
																   NameGeneratorFactory.Create(),
																   LocationGeneratorFactory.Create(gridArea),
																   DescriptionGeneratorFactory.Create());

			var kingdomsTemp = new List<IKingdom>();
			for (int i = 0; i < kingdomQuantity; ++i)
				kingdomsTemp.Add(kingdomFactory.Create());

			// First throws on an empty list, so kingdomQuantity must be at least 1.
			var caravanTemp			= CaravanFactory.Create(foodGoldStore:	FoodGoldStoreFactory.Create(1000, 1000),
															initialKingdom:kingdomsTemp.First(),
															availableKingdoms:	kingdomsTemp,
															economy:		economyTemp);

			// The out parameters are set only after every object has been built, so no caller gets
			// a partial stack.
			economy					= economyTemp;
			caravan					= caravanTemp;
			kingdoms				= kingdomsTemp;
		}
		#endregion
	}
}
