/*
 * Decides on each roll whether a wolf attack occurs. With no food there is never an attack.
 * Otherwise a draw from GOTKRandom.Next(1000) is compared with 175 scaled by a swordsmen factor:
 * half the swordsmen's remaining proportion plus 0.5. For example, a proportion of 0.4 gives 0.7,
 * and 0.7 × 175 = 122.5 truncates to 122, so a draw below 122 attacks.
 */
using System.Linq;
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Caravans.Upgrading;
using BRITEVEX.GOTK.Core.Caravans.Upgrading.LimitedQuantities;
using BRITEVEX.GOTK.Core.Utilities.GOTKRandom;

namespace BRITEVEX.GOTK.Core.Events.Implementations.WolfAttack
{
    internal sealed class WolfAttackProvider
        :
            IEventProvider
    {
        private const int CHANCE = 175;

        private readonly ICaravan m_caravan;

        internal WolfAttackProvider(ICaravan caravan)
        {
            m_caravan = caravan;
        }

        bool IEventProvider.TryProvide(out IEvent theEvent)
        {
            if(m_caravan.FoodGoldStore.Food < 1)
            {
                theEvent = null;
                return false;
            }

            double milestoneProportion = CalculateProportionToProvide();
            double probability = milestoneProportion * CHANCE;
            int maybeChance = GOTKRandom.Instance.Next(1000);

            // The cast truncates the scaled chance before comparing.
            if(maybeChance < (int) probability)
            {
                theEvent = new WolfAttack(m_caravan);
                return true;
            }

            theEvent = null;
            return false;
        }

        private double CalculateProportionToProvide()
        {
            IUpgrade swordsmen = m_caravan.Upgrading.Upgrades
                .Where(x => x.Type == UpgradeType.Swordsmen)
                .FirstOrDefault();

            // Without a swordsmen upgrade, the full chance of 175 applies.
            if(swordsmen == null)
            {
                return 1;
            }

            double proportion = swordsmen.Quantity.GetRemainingProportion();
            proportion /= 2;
            proportion += 0.50;
            
            return proportion;
        }
    }
}
