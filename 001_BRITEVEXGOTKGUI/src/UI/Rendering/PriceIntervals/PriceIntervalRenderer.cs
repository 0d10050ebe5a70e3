/*
 * Shows a price range as text in parentheses, with the low bound, then "to" between double spaces,
 * then the high bound. It is drawn in black with the good-label font inside the given rectangle.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.Core.Economies.Prices;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.Rendering.Text;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.PriceIntervals
{
    internal sealed class PriceIntervalRenderer
    {
        private readonly ILimitedSpriteBatch m_spriteBatch;
        private readonly AllTextures m_textures;

        internal PriceIntervalRenderer(
            ILimitedSpriteBatch spriteBatch,
            AllTextures textures)
        {
            m_spriteBatch = spriteBatch;
            m_textures = textures;
        }

        internal void Render(Rectangle where, IPriceBoundaries priceBoundaries)
        {
            // Bounds of 5 and 12 give "(5  to  12)". Each bound is formatted by its own ToString,
            // so its form depends on the bound's type.
            var text = $"({priceBoundaries.LowBound.ToString()}  to  {priceBoundaries.HighBound.ToString()})";
            TextRenderingUtilities.RenderPlainText(m_textures.Fonts.GoodLabel, m_spriteBatch, Color.Black, where, text, true);
        }
    }
}
