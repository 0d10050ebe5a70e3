/*
 * Draws a kingdom's crest: a two-tone diagonal panel with a drop shadow and four symbols. When the
 * kingdom is influenced, a larger lime-green panel is drawn first as a halo. Draw order matters,
 * because each later draw covers the earlier ones.
 */
using BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms.Crests;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;
using BRITEVEX.GOTK.GUI.Textures;
using Microsoft.Xna.Framework;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms
{
    internal sealed class CrestRenderer
    {
        private readonly ILimitedSpriteBatch m_spriteBatch;
        private readonly AllTextures m_textures;

        internal CrestRenderer(ILimitedSpriteBatch spriteBatch, AllTextures textures)
        {
            m_spriteBatch = spriteBatch;
            m_textures = textures;
        }

        internal void Render(Rectangle where, ICrest crest, bool isInfluenced)
        {
            // The shadow offset scales with width: a 100-pixel crest gets 2 pixels, and crests
            // narrower than 50 get 0.
            int shadowOffset = where.Width / 50;

            if (isInfluenced)
            {
                // Grows the halo by bump pixels on each side. A 100-wide crest gets bump 7 and a
                // 114-wide halo. Setting shadowOffset to 0 afterwards hides the black shadow
                // exactly under the crest, so only the green halo shows.
                int bump = 5 + shadowOffset;
                var drawrh = new Rectangle(where.Left - bump, where.Top - bump, where.Width + 2 * bump, where.Height + 2 * bump);
                m_spriteBatch.Draw(m_textures.Crests.PanelBack, drawrh, Color.LimeGreen);
                m_spriteBatch.Draw(m_textures.Crests.PanelFront, drawrh, Color.LimeGreen);
                shadowOffset = 0;
            }

            int l = where.Left;
            int t = where.Top;
            int w = where.Width;
            int h = where.Height;

            // Symbol identifiers are used directly as indices into the symbol texture array, so
            // they must lie within its bounds.
            int s1 = crest.FirstSymbol.Identifier;
            int s2 = crest.SecondSymbol.Identifier;

            // The black shadow is drawn before the coloured panel, so only its offset edge remains
            // visible.
            var shadow = new Rectangle(l + shadowOffset, t + shadowOffset, w, h);
            m_spriteBatch.Draw(m_textures.Crests.PanelBack, shadow, Color.Black);
            m_spriteBatch.Draw(m_textures.Crests.PanelFront, shadow, Color.Black);

            var draw = new Rectangle(l, t, w, h);
            m_spriteBatch.Draw(m_textures.Crests.PanelBack, draw, crest.FirstDiagonal);
            m_spriteBatch.Draw(m_textures.Crests.PanelFront, draw, crest.SecondDiagonal);

            // Each symbol is a fifth of the crest's size. Top symbols are inset by w/4 from the
            // sides and h/6 from the top. For w=100, a symbol is 20 wide and the two sit at x
            // offsets 25 and 55.
            int symbolWidth = w / 5;
            int symbolHeight = h / 5;
            int buffer1w = w / 4;
            int buffer1h = h / 6;
            m_spriteBatch.Draw(m_textures.Crests.Symbols[s1], new Rectangle(l + buffer1w, t + buffer1h, symbolWidth, symbolHeight), crest.FirstSymbol.Colour);
            m_spriteBatch.Draw(m_textures.Crests.Symbols[s2], new Rectangle(l + w - symbolWidth - buffer1w, t + buffer1h, symbolWidth, symbolHeight), crest.SecondSymbol.Colour);

            // The bottom row is inset h/4 from the bottom edge. The symbol order is swapped, so
            // matching symbols sit diagonally opposite each other.
            int buffer2w = w / 4;
            int buffer2h = h / 4;
            m_spriteBatch.Draw(m_textures.Crests.Symbols[s2], new Rectangle(l + buffer2w, t + h - symbolHeight - buffer2h, symbolWidth, symbolHeight), crest.SecondSymbol.Colour);
            m_spriteBatch.Draw(m_textures.Crests.Symbols[s1], new Rectangle(l + w - symbolWidth - buffer2w, t + h - symbolHeight - buffer2h, symbolWidth, symbolHeight), crest.FirstSymbol.Colour);
        }
    }
}
