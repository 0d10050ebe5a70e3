/*
 * Draws the fixed "Caravan inventory" heading in black with the button-text font inside a given
 * rectangle. Placement within the box is left to TextRenderingUtilities.RenderPlainText.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.Rendering.Text;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.Inventory
{
    internal sealed class InventoryLabelRenderer
    {
        private readonly ILimitedSpriteBatch m_spriteBatch;
        private readonly AllTextures m_textures;

        internal InventoryLabelRenderer(
            ILimitedSpriteBatch spriteBatch,
            AllTextures textures)
        {
            m_spriteBatch = spriteBatch;
            m_textures = textures;
        }

        /// <summary>
        /// No state changes between calls, so one instance can label any number of areas.
        /// </summary>
        internal void Render(Rectangle where)
        {
            const string text = "Caravan inventory";
            TextRenderingUtilities.RenderPlainText(m_textures.Fonts.ButtonText, m_spriteBatch, Color.Black, where, text, true);
        }
    }
}
