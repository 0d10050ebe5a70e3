/*
 * Draws text wrapped to fit a rectangle and centred within it, choosing a font by size name.
 */
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;
using BRITEVEX.GOTK.GUI.Textures;
using Microsoft.Xna.Framework;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Text
{
    internal sealed class TextRectangleRenderer
    {
        private readonly ILimitedSpriteBatch m_spriteBatch;
        private readonly AllTextures m_textures;

        internal TextRectangleRenderer(ILimitedSpriteBatch spriteBatch, AllTextures textures)
        {
            m_spriteBatch = spriteBatch;
            m_textures = textures;
        }

        internal void Render(Rectangle where, string text, Color colour, Size size = Size.Small)
        {
            // Large uses the menu font and Medium the quantity font. Any other size, including the
            // default Small, uses the kingdom-description font.
            var font = size == Size.Large ? m_textures.Fonts.Menu : size == Size.Medium ? m_textures.Fonts.Quantity : m_textures.Fonts.KingdomDescription;
            // Wrapping happens first so that the centring below measures the multi-line result.
            // The block is then centred as a whole.
            string fixedText = TextRenderingUtilities.BreakLinesToFixedWidth(font, where.Width, text);
            TextRenderingUtilities.RenderPlainText(font, m_spriteBatch, colour, where, fixedText, true);
        }
    }
}
