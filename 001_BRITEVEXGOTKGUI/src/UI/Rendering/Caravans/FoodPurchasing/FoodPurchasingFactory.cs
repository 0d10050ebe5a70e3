/*
 * Assembles a caravan's food-purchasing panel from two parts that share one rectangle: the
 * FoodPurchasing renderable and a food/gold readout. The two are joined into a single
 * ChainedRenderable, so callers render them as one.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.GUI.CoreExtensions.Caravans;
using BRITEVEX.GOTK.GUI.UI.Rendering.Buttons;
using BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.FoodGold;
using BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.World;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.FoodPurchasing
{
	internal sealed class FoodPurchasingFactory : IFoodPurchasingFactory
	{
		private readonly IFoodGoldFactory m_foodGoldFactory;
		private readonly FoodPurchasingRenderer m_renderer;
		private readonly TravellingCaravanRenderer m_travellingCaravanRenderer;
		private readonly IButtonFactory m_buttonFactory;

		internal FoodPurchasingFactory(IButtonFactory buttonFactory, IFoodGoldFactory foodGoldFactory, FoodPurchasingRenderer renderer, TravellingCaravanRenderer travellingCaravanRenderer)
		{
			m_foodGoldFactory = foodGoldFactory;
			m_renderer = renderer;
			m_travellingCaravanRenderer = travellingCaravanRenderer;
			m_buttonFactory = buttonFactory;
		}

		IRenderable IFoodPurchasingFactory.Create(Rectangle position, IFreeRangeCaravan caravan)
		{
			IRenderable purchasing = new FoodPurchasing(m_buttonFactory, m_travellingCaravanRenderer, m_renderer, position, caravan);
			// Food and gold are passed as getters rather than values. Each render therefore reads
			// the caravan store's amounts at that moment, not the amounts when the panel was
			// built.
			IRenderable foodGold = m_foodGoldFactory.Create(position, () => caravan.FoodGoldStore.Food, () => caravan.FoodGoldStore.Gold);
			return new ChainedRenderable(purchasing, foodGold);
		}
	}
}
