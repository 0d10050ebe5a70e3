/*
 * Decides, each time it is asked, whether a bandit ambush happens to the caravan. An ambush is
 * only possible while the inventory holds some good with a positive price low bound and a positive
 * quantity. The base chance of 175 in 1000 is then multiplied by a factor taken from the swordsmen
 * upgrade.
 */
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
using BRITEVEX.GOTK.Core.Caravans.Upgrading.LimitedQuantities;
using BRITEVEX.GOTK.Core.Utilities.GOTKRandom;
using System.Linq;

namespace BRITEVEX.GOTK.Core.Events.Implementations.BanditAmbush
{
    internal sealed class BanditAmbushProvider : IEventProvider
    {
        private const int CHANCE = 175;

        private readonly ICaravan m_caravan;

        internal BanditAmbushProvider(ICaravan caravan) 
        {
            m_caravan = caravan;
        }

        bool IEventProvider.TryProvide(out IEvent theEvent)
        {
            var isPriceBoundaryMinimumPositive = new System.Func<IInventoryItem, bool>(x => x.Good.PriceBoundaries.LowBound > 0);
            var hasAny = new System.Func<IInventoryItem, bool>(x => x.Quantity.CurrentValue > 0);
            var canRob = new System.Func<IInventoryItem, bool>(x => isPriceBoundaryMinimumPositive(x) && hasAny(x));

            if (!m_caravan.Trading.Inventory.Any(x => canRob(x)))
            {
                theEvent = null;
                return false;
            }
            
            // Example: with a factor of 0.75, the chance is 131.25, truncated to 131, so the
            // ambush happens when Next(1000) returns a value below 131.
            double chance = CalculateProportionToProvide() * CHANCE;
            int random = GOTKRandom.Instance.Next(1000);
            if (random < (int)chance)
            {
                theEvent = new BanditAmbush(m_caravan);
                return true;
            }
            else
            {
                theEvent = null;
                return false;
            }
        }

        private double CalculateProportionToProvide()
        {
            var swordsmen = m_caravan.Upgrading.Upgrades.Where(x => x.Type == Caravans.Upgrading.UpgradeType.Swordsmen).FirstOrDefault();
            // Without a swordsmen upgrade the factor is 1.0.
            if (swordsmen == null) { return 1.0; }
            
            // The remaining proportion p maps to p/2 + 0.5, so 0 gives 0.5 and 1 gives 1.0.
            double proportion = swordsmen.Quantity.GetRemainingProportion();
            proportion /= 2.0;
            proportion += 0.5;
            return proportion;
        }
    }
}
