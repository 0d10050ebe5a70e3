using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.GUI.FrameContexts;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.World
{
	internal sealed partial class WorldKingdom
	{
		/// <summary>
		/// Draws the layout with the name scroll above it, the crest at its top right corner and,
		/// for another active kingdom, the food it costs to travel there below it.
		/// </summary>
		void IRenderable.Render(Matrix transformation, bool suppressInput, IFrameContext frameContext)
		{
			m_layoutRenderer.Render(m_position, m_kingdom);

			int scrollHeight = 24;
			m_scrollRenderer.Render(new Rectangle(m_position.Left, m_position.Top - scrollHeight, m_position.Width, scrollHeight), m_kingdom.Name);

			int crestSize = m_position.Height / 2;
			m_crestRenderer.Render(new Rectangle(m_position.Right - crestSize / 2, m_position.Top - crestSize / 2, crestSize, crestSize), m_kingdom.Crest, m_kingdom.IsInfluenced);

			if (m_kingdom.IsActive && !m_kingdom.Equals(m_caravan.Travelling.CurrentKingdom))
			{
				int foodCost = m_caravan.Travelling.CalculateCostToTravelTo(m_kingdom);
				int iconSize = 20;
				var where = new Rectangle(m_position.Left, m_position.Bottom - iconSize, m_position.Width / 2, iconSize);
				m_foodCostToTravelRenderer.Render(where, foodCost, foodCost <= m_caravan.FoodGoldStore.Food, iconSize);
			}

			if (!suppressInput)
			{
				HandleInput(transformation, () => ShowPath(frameContext), frameContext);
			}
		}
	}
}
