/*
 * Draws goods in trade panels. Render lays out a tile with a silver background, the material icon
 * as a square at the right edge, the quantity to the left of the icon and the material name
 * beneath. RenderIcon draws only the icon, centred horizontally. Both take the icon size from the
 * rectangle's height.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.Core.Economies.Goods;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.Rendering.Text;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Goods
{
    internal sealed class GoodRenderer
    {
        private readonly ILimitedSpriteBatch m_spriteBatch;
        private readonly AllTextures m_textures;

        internal GoodRenderer(
            ILimitedSpriteBatch spriteBatch,
            AllTextures textures)
        {
            m_spriteBatch = spriteBatch;
            m_textures = textures;
        }

        internal void Render(Rectangle where, IGood good, int quantity)
        {
            // The icon is a square as tall as the tile. For example, a 120x40 tile puts a 40x40
            // icon at x offset 80 and leaves an 80x40 area for the quantity.
            var iconSize = where.Height;

            // z-index 1 (bottom-most)
            m_spriteBatch.Draw(m_textures.Misc.DialogBack, where, Color.Silver);

            // z-index 2
            var iconPosition = new Rectangle(where.Right - iconSize, where.Top, iconSize, iconSize);
            // The icon texture is looked up by the material's type.
            m_spriteBatch.Draw(m_textures.Goods.Materials[good.Material.Type], iconPosition, Color.White);

            string quantityText = $"{quantity}";
            var goodName = good.Material.ToString();

            // z-index 3 (top-most, if overlaps with others)
            var quantityPosition = new Rectangle(where.Left, where.Top, where.Width - iconSize, iconSize);
            TextRenderingUtilities.RenderPlainText(m_textures.Fonts.Quantity, m_spriteBatch, Color.Black, quantityPosition, quantityText, true);

            var goodNameLabelFont = m_textures.Fonts.GoodLabel;
            // Because iconSize equals where.Height, this row starts at where.Bottom, outside the
            // given rectangle. Its height is the measured height of the name in the label font, so
            // callers need that much room below the tile.
            var namePosition = new Rectangle(where.Left, where.Top + iconSize, where.Width, (int)goodNameLabelFont.MeasureString(goodName).Y);
            TextRenderingUtilities.RenderPlainText(goodNameLabelFont, m_spriteBatch, Color.Black, namePosition, goodName, true);
        }

        internal void RenderIcon(Rectangle where, IGood good)
        {
            var iconSize = where.Height;
            // Centring works like this: a 100x40 rectangle gives a 40-wide icon, remainders 60 and
            // left 30, so the icon is drawn at x+30. A rectangle narrower than it is tall gives a
            // negative offset.
            var remainders = where.Width - iconSize;
            var left = remainders / 2;
  
            var iconPosition = new Rectangle(where.Left + left, where.Top, iconSize, iconSize);
            m_spriteBatch.Draw(m_textures.Goods.Materials[good.Material.Type], iconPosition, Color.White);
        }
    }
}
