/*
 * Holds the caravan's upgrade list and sells more units of an upgrade, paying from the shared
 * food-gold store. Buy finds the held upgrade equal to the argument and asserts that one was
 * found. It then spends price times amount and finally adds amount to that held upgrade's
 * quantity.
 */
using System.Collections.Generic;
using System.Linq;
using BRITEVEX.GOTK.Core.Caravans.FoodGoldStore;
using BRITEVEX.GOTK.Core.Utilities.Miscellaneous;

namespace BRITEVEX.GOTK.Core.Caravans.Upgrading
{
    internal sealed class UpgradingCaravan
        :
            IUpgradingCaravan
    {
        private readonly IFoodGoldStore m_foodGoldStore;

        private readonly IEnumerable<IUpgrade> m_upgrades;

        internal UpgradingCaravan(IFoodGoldStore foodGoldStore, IEnumerable<IUpgrade> upgrades)
        {
            m_foodGoldStore = foodGoldStore;
            m_upgrades = upgrades;
        }

        IEnumerable<IUpgrade> IUpgradingCaravan.Upgrades
        {
            get { return m_upgrades; }
        }

        void IUpgradingCaravan.Buy(IUpgrade upgrade, int amount)
        {
            // Matching uses Equals, so the caller's instance may differ from the stored one; the
            // stored instance is the one charged for and increased.
            IUpgrade upgradeToBuy = m_upgrades
                .Where(x => x.Equals(upgrade))
                .FirstOrDefault();

            Assertions.AssertNotNull(upgradeToBuy, "Can't find match");

            int price = upgradeToBuy.CalculatePriceForQuantity(amount);
            // Spending comes before the quantity grows, so if Spend throws, no units are added.
            m_foodGoldStore.Spend(price);

            upgradeToBuy.Quantity.Add(amount);
        }
    }
}
