/*
 * Builds the display of goods traded at the caravan's current kingdom. It is made of a label,
 * drawn with the label and crest renderers above the given area, and a goods set inside that area.
 * Both are combined in a ChainedRenderable, which renders the label first.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Economies.Goods;
using BRITEVEX.GOTK.GUI.CoreExtensions.Caravans;
using BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms.Adapter;
using BRITEVEX.GOTK.GUI.CoreExtensions.Utilities;
using BRITEVEX.GOTK.GUI.UI.Rendering.Goods.GoodsSet;
using BRITEVEX.GOTK.GUI.UI.Rendering.Goods;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.Commodities
{
	internal sealed class TradedCommoditiesFactory : ITradedCommoditiesFactory
	{
		private readonly IGoodFactory m_goodFactory;
		private readonly TradedCommoditiesLabelRenderer m_labelRenderer;
		private readonly CrestRenderer m_crestRenderer;
		
		internal TradedCommoditiesFactory(IGoodFactory goodFactory, TradedCommoditiesLabelRenderer labelRenderer, CrestRenderer crestRenderer)
		{
			m_goodFactory = goodFactory;
			m_labelRenderer = labelRenderer;
			m_crestRenderer = crestRenderer;
		}

		IRenderable ITradedCommoditiesFactory.Create(Rectangle where, ICaravan caravan, IKingdomToVisibleKingdomAdapter kingdomAdapter)
		{
			// The label takes a fixed 375×50 strip directly above where; for example, where.Top of
			// 200 places it at y 150, whatever where's width is.
			Rectangle labelPosition = new Rectangle(where.Left, where.Top - 50, 375, 50);
			IRenderable label = new TradedCommoditiesLabel(m_labelRenderer, m_crestRenderer, labelPosition, kingdomAdapter.Adapt(caravan.Travelling.CurrentKingdom));

			// Commodities are reordered to match the caravan's before being laid out, and each
			// item shows its good and its current quantity.
			var commodities = CoreExtensions.Utilities.Utilities.RearrangeCurrentKingdomCommoditiesToMatchCaravan(caravan);
			IRenderable goodsSet = GoodsSetFactory.Create(m_goodFactory, where, commodities, x => x.Good, x => x.Quantity.CurrentValue);

			return new ChainedRenderable(label, goodsSet);
		}
	}
}
