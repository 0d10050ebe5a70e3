/*
 * Draws the fixed artwork of the food-purchasing panel: a light-gray dialog background and two
 * offer rows. Each row shows a food amount with a food icon and its gold cost with a gold icon.
 * The large offer is on the bottom row and the small offer is 40 pixels above it. Every position
 * is a fixed offset from the rectangle's left and bottom edges.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.FoodPurchasing
{
	internal sealed class FoodPurchasingRenderer
	{
		private readonly ILimitedSpriteBatch m_spriteBatch;
		private readonly AllTextures m_textures;

		internal FoodPurchasingRenderer(ILimitedSpriteBatch spriteBatch, AllTextures textures)
		{
			m_spriteBatch = spriteBatch;
			m_textures = textures;
		}

		internal void Render(Rectangle where, int smallAmount, int largeAmount, int goldCostForSmallAmount, int goldCostForLargeAmount)
		{
			// The background is drawn first so the text and icons land on top of it.
			m_spriteBatch.Draw(m_textures.Misc.DialogBack, where, Color.LightGray);

			// Together with the extra 8 pixels, this puts the lower row 38 pixels above the
			// bottom. For example, Bottom 400 places that row at y 362 and the upper row at y 322.
			int border = 30;

			// Within a row, amounts start 15 pixels in and costs start 185 pixels in. The 25 by 25
			// icons are placed beside them.
			m_spriteBatch.DrawString(m_textures.Fonts.Quantity, largeAmount.ToString(), new Vector2(where.Left + 15, where.Bottom - border - 8), Color.Black);
			m_spriteBatch.DrawString(m_textures.Fonts.Quantity, goldCostForLargeAmount.ToString(), new Vector2(where.Left + 185, where.Bottom - border - 8), Color.Black);

			Rectangle foodRectangle = new Rectangle(where.Left + 54, where.Bottom - border - 8, 25, 25);
			m_spriteBatch.Draw(m_textures.Caravan.Food, foodRectangle, Color.White);

			Rectangle goldRectangle = new Rectangle(where.Left + 224, where.Bottom - border - 8, 25, 25);
			m_spriteBatch.Draw(m_textures.Caravan.Gold, goldRectangle, Color.White);

			m_spriteBatch.DrawString(m_textures.Fonts.Quantity, smallAmount.ToString(), new Vector2(where.Left + 15, where.Bottom - border - 8 - 40), Color.Black);
			m_spriteBatch.DrawString(m_textures.Fonts.Quantity, goldCostForSmallAmount.ToString(), new Vector2(where.Left + 185, where.Bottom - border - 8 - 40), Color.Black);

			foodRectangle = new Rectangle(where.Left + 54, where.Bottom - border - 8 - 40, 25, 25);
			m_spriteBatch.Draw(m_textures.Caravan.Food, foodRectangle, Color.White);

			goldRectangle = new Rectangle(where.Left + 213, where.Bottom - border - 8 - 40, 25, 25);
			m_spriteBatch.Draw(m_textures.Caravan.Gold, goldRectangle, Color.White);
		}
	}
}
