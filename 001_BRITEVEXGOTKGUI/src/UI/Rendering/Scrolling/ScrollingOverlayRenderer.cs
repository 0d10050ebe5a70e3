/*
 * Draws the scrolling cues: directional arrow textures, and a semi-transparent band around a
 * rectangle. Render picks the arrow texture for the direction and draws it five times: once in
 * place and once shifted by one pixel in each direction, which thickens the arrow's outline.
 * RenderSemiTransparentAround covers the border of a rectangle with four strips of the given width
 * and leaves the inside untouched.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;
using System;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Scrolling
{
    internal sealed class ScrollingOverlayRenderer
    {
        private readonly ILimitedSpriteBatch m_spriteBatch;
        private readonly AllTextures m_textures;

        internal ScrollingOverlayRenderer(ILimitedSpriteBatch spriteBatch, AllTextures textures)
        {
            m_spriteBatch = spriteBatch;
            m_textures = textures;
        }

        internal void Render(Rectangle where, ScrollingDirection direction)
        {
            // The texture lookup runs inside the lambda, so it is repeated for each of the five
            // draws.
            Action<Rectangle> draw = rect => m_spriteBatch.Draw(CalculateTextureForDirection(direction), rect, Color.LightGray);
            draw(where);
            // With a 1-pixel offset, an arrow at (460,0,80,50) is also drawn at y 1 and -1, and at
            // x 459 and 461.
            var offset = 1;
            draw(new Rectangle(where.Left, where.Top + offset, where.Width, where.Height));
            draw(new Rectangle(where.Left, where.Top - offset, where.Width, where.Height));
            draw(new Rectangle(where.Left - offset, where.Top, where.Width, where.Height));
            draw(new Rectangle(where.Left + offset, where.Top, where.Width, where.Height));
        }

        internal void RenderSemiTransparentAround(Rectangle where, int overlayWidth)
        {
            var color = Color.Gray;
            var texture = m_textures.Misc.SemiTransparent;

            // The strips are: one along the left edge that stops short of the bottom band, one
            // along the full bottom, one along the right edge, and one along the top between the
            // two side strips. For example, where = (0,0,1000,800) with width 50 gives
            // (0,0,50,750), (0,750,1000,50), (950,0,50,750) and (50,0,900,50), so the strips meet
            // without overlapping.
            var right = new Rectangle(where.Left, where.Top, overlayWidth, where.Height - overlayWidth);
            m_spriteBatch.Draw(texture, right, color);
            var bottom = new Rectangle(where.Left, where.Bottom - overlayWidth, where.Width, overlayWidth);
            m_spriteBatch.Draw(texture, bottom, color);
            var left = new Rectangle(where.Right - overlayWidth, where.Top, overlayWidth, where.Height - overlayWidth);
            m_spriteBatch.Draw(texture, left, color);
            var top = new Rectangle(where.Left + overlayWidth, where.Top, where.Width - 2 * overlayWidth, overlayWidth);
            m_spriteBatch.Draw(texture, top, color);
        }

        private Texture2D CalculateTextureForDirection(ScrollingDirection direction)
        {
            switch (direction)
            {
                case ScrollingDirection.North:
                    return m_textures.Misc.ArrowUp;
                case ScrollingDirection.South:
                    return m_textures.Misc.ArrowDown;
                case ScrollingDirection.East:
                    return m_textures.Misc.ArrowRight;
                // Any direction other than North, South or East, including West, gets the left
                // arrow.
                default:
                    return m_textures.Misc.ArrowLeft;
            }
        }
    }
}
