/*
 * Creates a buy-max renderable for one commodity, tied to an inventory item and a caravan, at the
 * given position.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
using BRITEVEX.GOTK.Core.Economies.Commodities;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.BuyMax
{
    internal interface IBuyMaxFactory
    {
        IRenderable Create(
            IInventoryItem inventory,
            ICommodity commodity,
            ICaravan caravan,
            Rectangle position);
    }
}
