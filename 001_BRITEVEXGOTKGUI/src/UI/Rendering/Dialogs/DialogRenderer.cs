/*
 * Draws a bordered dialog box as two filled rectangles of the same texture: first the whole area
 * in the border colour, then an inset area in the inner colour.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Dialogs
{
	internal sealed class DialogRenderer
	{
		readonly ILimitedSpriteBatch m_spriteBatch;
		readonly AllTextures m_textures;

		internal DialogRenderer(ILimitedSpriteBatch spriteBatch, AllTextures textures)
		{
			m_spriteBatch = spriteBatch;
			m_textures = textures;
		}

		internal void Render(DialogStyle style, Rectangle where)
		{
			var thickness = style.BorderThickness;
			// Insets by the thickness on every side. For example, a 100×50 box with thickness 10
			// gives an 80×30 inner rectangle at (Left+10, Top+10).
			var innerRectangle = new Rectangle(where.Left + thickness, where.Top + thickness, where.Width - 2 * thickness, where.Height - 2 * thickness);

			m_spriteBatch.Draw(m_textures.Misc.DialogBack, where, style.Border);
			m_spriteBatch.Draw(m_textures.Misc.DialogBack, innerRectangle, style.Inner);
		}
	}
}
