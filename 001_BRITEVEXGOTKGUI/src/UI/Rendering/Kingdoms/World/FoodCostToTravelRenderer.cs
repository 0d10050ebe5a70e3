/*
 * Shows the food cost of a journey as a quantity next to the caravan food icon, in black when the
 * caravan can afford it and red when it can't. Layout is left to QuantityRenderer, where size is
 * the icon's side length.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.GUI.UI.Rendering.Quantities;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;
using BRITEVEX.GOTK.GUI.Textures;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.World
{
	internal sealed class FoodCostToTravelRenderer
	{
		readonly ILimitedSpriteBatch m_spriteBatch;
		readonly AllTextures m_textures;
		readonly QuantityRenderer m_quantityRenderer;
		
		internal FoodCostToTravelRenderer(ILimitedSpriteBatch spriteBatch, AllTextures textures, QuantityRenderer quantityRenderer)
		{
			m_spriteBatch = spriteBatch;
			m_textures = textures;
			m_quantityRenderer = quantityRenderer;
		}

		internal void Render(Rectangle where, int foodCost, bool canAfford, int size)
		{
			var color = canAfford ? Color.Black : Color.Red;
			m_quantityRenderer.Render(where, m_textures.Caravan.Food, foodCost, size, color);
		}
	}
}
