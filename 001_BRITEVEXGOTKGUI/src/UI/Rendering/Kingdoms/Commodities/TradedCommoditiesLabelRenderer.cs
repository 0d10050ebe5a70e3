/*
 * Builds the heading "Available for purchase in" followed by the kingdom name and draws it in
 * black with the button-text font inside the given rectangle.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.Rendering.Text;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.Commodities
{
    internal sealed class TradedCommoditiesLabelRenderer
    {
        private readonly ILimitedSpriteBatch m_spriteBatch;
        private readonly AllTextures m_textures;

        internal TradedCommoditiesLabelRenderer(
            ILimitedSpriteBatch spriteBatch,
            AllTextures textures)
        {
            m_spriteBatch = spriteBatch;
            m_textures = textures;
        }

        /// <summary>
        /// The renderer keeps no kingdom, so one instance serves any kingdom; the name is supplied
        /// on each call.
        /// </summary>
        internal void Render(Rectangle where, string kingdomName)
        {
            var text = $"Available for purchase in {kingdomName}";
            TextRenderingUtilities.RenderPlainText(m_textures.Fonts.ButtonText, m_spriteBatch, Color.Black, where, text, true);
        }
    }
}
