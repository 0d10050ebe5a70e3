/*
 * Purchasable caravan upgrade, equatable with other upgrades, with an id, type, name, description,
 * a capped quantity and a price worked out for a given amount.
 */
using System;
using BRITEVEX.GOTK.Core.Caravans.Upgrading.LimitedQuantities;

namespace BRITEVEX.GOTK.Core.Caravans.Upgrading
{
    public interface IUpgrade : IEquatable<IUpgrade>
    {
        long Id { get; }
        UpgradeType Type { get; }
        ILimitedQuantity Quantity { get; }
        int CalculatePriceForQuantity(int amount);

        string Name { get; }
        string Description { get; }
    }
}
