/*
 * Draws a price as its number beside a gold icon, with an optional "each" caption underneath. The
 * region is inset 10 pixels on each side. The 25-pixel icon sits at the inset region's right edge,
 * and the number fills the rest of that 25-pixel row. The caption overlaps the bottom of that row
 * by 6 pixels.
 */
namespace BRITEVEX.GOTK.GUI.UI.Rendering.Prices
{
    using GUI.Textures;
    using UI.SpriteBatches;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using Text;

    /// <summary>
    /// Represents a type used to render a price
    /// </summary>
    internal sealed class PriceRenderer
    {
        private readonly ILimitedSpriteBatch m_spriteBatch;
        private readonly AllTextures m_textures;

        /// <summary>
        /// Initializes a new instance of the <see cref="PriceRenderer" /> class.
        /// </summary>
        /// <param name="spriteBatch">The sprite batch.</param>
        /// <param name="textures">The textures.</param>
        internal PriceRenderer(ILimitedSpriteBatch spriteBatch, AllTextures textures)
        {
            this.m_spriteBatch = spriteBatch;
            this.m_textures = textures;
        }

        /// <summary>
        /// Renders the specified where.
        /// </summary>
        /// <param name="where">Where.</param>
        internal void Render(Rectangle @where, int price, bool showEachLabel)
        {
            int padding = 10;
            // Only Left, Top and Width of this rectangle are used below. For an incoming region
            // (100, 50) that is 200 wide, the inset region runs from x 110 to x 290 with a width
            // of 180.
            @where = new Rectangle(
                where.Left + padding,
                where.Top,
                where.Width - (2 * padding),
                where.Top);
            
            int iconWidth = 25;
            // Continuing the example, the icon lands at (265, 50) as a 25x25 square, and the
            // number gets (110, 50) with a width of 155 and a height of 25.
            var iconRegion = new Rectangle(@where.Right - iconWidth, @where.Top, iconWidth, iconWidth);
            
            this.m_spriteBatch.Draw(this.m_textures.Caravan.Gold, iconRegion, Color.White);

            // The label is the bare integer, with no grouping separators or currency sign; the
            // icon stands in for the unit.
            var label = string.Format("{0}", price.ToString());
            var labelRegion = new Rectangle(@where.Left, @where.Top, @where.Width - iconWidth, iconWidth);
            
            TextRenderingUtilities.RenderPlainText(
                this.m_textures.Fonts.ButtonText,
                this.m_spriteBatch,
                Color.Black,
                labelRegion,
                label,
                true);

            string labelToo = "each";
            SpriteFont font = this.m_textures.Fonts.GoodLabel;
            // The caption row starts at Top + 19, which is 6 pixels above the bottom of the icon
            // row. Its height is the measured height of "each" in GoodLabel. The row is computed
            // even when the caption is not drawn.
            Rectangle otherRegion = new Rectangle(
                @where.Left,
                @where.Top + iconWidth - 6,
                @where.Width,
                (int)font.MeasureString(labelToo).Y);

            if(showEachLabel)
            {
                TextRenderingUtilities.RenderPlainText(
                    font,
                    this.m_spriteBatch,
                    Color.Black,
                    otherRegion,
                    labelToo,
                    true);
            }
        }
    }
}
