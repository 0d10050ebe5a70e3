/*
 * Draws a kingdom's description in black with the KingdomDescription font, wrapped to the target
 * rectangle's width and placed at its top-left corner.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.Rendering.Text;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.Detailed
{
    internal sealed class DescriptionRenderer
    {
        private readonly ILimitedSpriteBatch m_spriteBatch;
        private readonly AllTextures m_textures;

        internal DescriptionRenderer(ILimitedSpriteBatch spriteBatch, AllTextures textures)
        {
            m_spriteBatch = spriteBatch;
            m_textures = textures;
        }

        internal void Render(Rectangle where, string text)
        {
            var font = m_textures.Fonts.KingdomDescription;
            // Only the width of where is used for wrapping; its height is not read here.
            var formattedText = TextRenderingUtilities.BreakLinesToFixedWidth(font, where.Width, text);
            m_spriteBatch.DrawString(font, formattedText,
                new Vector2(where.Left, where.Top), Color.Black);
        }
    }
}
