/*
 * Builds the renderable for a caravan's inventory: a row of goods laid out across the given
 * rectangle, plus a label drawn below it. The goods row comes from GoodsSetFactory, which is given
 * the caravan's trading inventory with selectors for each entry's good and current quantity. The
 * row and the label are combined into one ChainedRenderable.
 */
using BRITEVEX.GOTK.GUI.CoreExtensions.Caravans;
using BRITEVEX.GOTK.GUI.UI.Rendering.Goods;
using BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.World;
using BRITEVEX.GOTK.GUI.UI.Rendering.Goods.GoodsSet;
using Microsoft.Xna.Framework;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.Inventory
{
    internal sealed class InventoryFactory : IInventoryFactory
    {
        private readonly IGoodFactory m_goodFactory;
        private readonly InventoryLabelRenderer m_labelRenderer;
        private readonly TravellingCaravanRenderer m_caravanRenderer;

        internal InventoryFactory(IGoodFactory goodFactory, InventoryLabelRenderer labelRenderer, 
            TravellingCaravanRenderer caravanRenderer)
        {
            m_goodFactory = goodFactory;
            m_labelRenderer = labelRenderer;
            m_caravanRenderer = caravanRenderer;
        }

        IRenderable IInventoryFactory.Create(Rectangle @where, IFreeRangeCaravan caravan)
        {
            // The label sits 10 pixels below the goods area and has a fixed 240 by 50 size. For
            // example, a goods area with Bottom 500 puts the label at y 510.
            Rectangle localLabelWhere = new Rectangle(@where.Left, @where.Bottom + 10, 240, 50);
            IRenderable inventoryLabel = new InventoryLabel(m_labelRenderer, m_caravanRenderer,
                localLabelWhere);

            // The quantity selector is a lambda, so CurrentValue is looked up each time it is
            // called, not fixed here.
            IRenderable goodsSetRenderable = GoodsSetFactory.Create(m_goodFactory, where,
                    caravan.Trading.Inventory, x => x.Good, x => x.Quantity.CurrentValue);
            return new ChainedRenderable(goodsSetRenderable, inventoryLabel);
        }
    }
}
