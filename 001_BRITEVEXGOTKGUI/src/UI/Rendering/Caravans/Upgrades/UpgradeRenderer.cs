/*
 * Draws one upgrade tile: a silver-tinted dialog background, the upgrade's icon in a square at the
 * right end, the quantity text to its left, and the upgrade's name on a line beneath the tile.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.Core.Caravans.Upgrading;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.Rendering.Text;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.Upgrades
{
    internal sealed class UpgradeRenderer
    {
        private readonly ILimitedSpriteBatch m_spriteBatch;
        private readonly AllTextures m_textures;

        internal UpgradeRenderer(ILimitedSpriteBatch spriteBatch, AllTextures textures)
        {
            m_spriteBatch = spriteBatch;
            m_textures = textures;
        }

        internal void Render(Rectangle where, IUpgrade upgrade, int quantity, bool showOutOf)
        {
            int height = where.Height;

            m_spriteBatch.Draw(m_textures.Misc.DialogBack, where, Color.Silver);

            // The icon is a square whose side is the tile height, pinned to the right edge. For a
            // tile at (10, 10) sized 200x50, the icon is at (160, 10, 50, 50).
            var position = new Rectangle(where.Right - height, where.Top, height, height);
            // The upgrade type enum is cast to an index, so the order of the upgrade textures must
            // match the enum's values.
            m_spriteBatch.Draw(m_textures.Upgrades.Upgrades[(int)upgrade.Type], position, Color.White);

            // With quantity 3 and limit 5 this gives "3 / 5"; when showOutOf is false it is
            // replaced by "3".
            string quantityString = string.Format("{0} / {1}", quantity.ToString(), upgrade.Quantity.Limit.ToString());
            
            // If we don't want to show how many we have out of limit, only show how many we have
            if (!showOutOf)
            {
                quantityString = quantity.ToString();
            }

            // The quantity text gets the part of the tile left of the icon, so its width is the
            // tile width minus the height.
            var quantityPos = new Rectangle(where.Left, where.Top, where.Width - height, height);
            TextRenderingUtilities.RenderPlainText(m_textures.Fonts.Quantity, m_spriteBatch, Color.Black, quantityPos, quantityString, true);

            var font = m_textures.Fonts.ButtonText;
            string name = upgrade.Name;
            // The name rectangle starts at the tile's bottom edge, so the name is drawn outside
            // `where`. Its height is the measured height of the name in the button font.
            var namePos = new Rectangle(where.Left, where.Top + height, where.Width, (int)font.MeasureString(name).Y);
            TextRenderingUtilities.RenderPlainText(font, m_spriteBatch, Color.Black, namePos, name, true);
        }
    }
}
