/*
 * Draws a scroll in three steps: a gray copy of the scroll texture shifted down and right as a
 * shadow, then the scroll over it, then the text in navy inside the rectangle.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.Rendering.Text;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms
{
    internal sealed class ScrollRenderer
    {
        private readonly ILimitedSpriteBatch m_spriteBatch;
        private readonly AllTextures m_textures;

        internal ScrollRenderer(ILimitedSpriteBatch spriteBatch, AllTextures textures)
        {
            m_spriteBatch = spriteBatch;
            m_textures = textures;
        }

        internal void Render(Rectangle where, string text)
        {
            // The shadow offset is width divided by 80 with integer division. A width of 400 gives
            // 5 pixels, and widths under 80 give no offset.
            int border = @where.Width/80;
            m_spriteBatch.Draw(m_textures.Kingdoms.Scroll,
                               new Rectangle(@where.Left + border, @where.Top + border, @where.Width, @where.Height),
                               Color.Gray);
            // Drawn after the shadow so the shadow is only visible at the offset edges.
            m_spriteBatch.Draw(m_textures.Kingdoms.Scroll, @where, Color.White);
            TextRenderingUtilities.RenderPlainText(m_textures.Fonts.Scroll, m_spriteBatch, Color.Navy, @where, text, true);
        }
    }
}
