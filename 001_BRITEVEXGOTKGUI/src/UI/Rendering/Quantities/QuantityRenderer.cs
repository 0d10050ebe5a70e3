/*
 * Draws a number beside an icon. The square icon is right-aligned in the rectangle, and the text
 * fills the space to its left in the given colour and the quantity font.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.Rendering.Text;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Quantities
{
	internal sealed class QuantityRenderer
	{
		readonly ILimitedSpriteBatch m_spriteBatch;
		readonly AllTextures m_textures;

		internal QuantityRenderer(ILimitedSpriteBatch spriteBatch, AllTextures textures)
		{
			m_spriteBatch = spriteBatch;
			m_textures = textures;
		}

		internal void Render(Rectangle where, Texture2D texture, int quantity, int iconSideLength, Color quantityColour)
		{
			// Icon and text share one row that is iconSideLength tall. For example, a where 100
			// wide with a 30 px icon puts the icon at Right-30 and the text in the left 70 px.
			Rectangle iconDestination = new Rectangle(where.Right - iconSideLength, where.Top, iconSideLength, iconSideLength);
			m_spriteBatch.Draw(texture, iconDestination, Color.White);

			string text = string.Format("{0}", quantity.ToString());
			
			Rectangle textRectangle = new Rectangle(where.Left, where.Top, where.Width - iconSideLength, iconSideLength);
			TextRenderingUtilities.RenderPlainText(m_textures.Fonts.Quantity, m_spriteBatch, quantityColour, textRectangle, text, true);
		}
	}
}
