/*
 * Sprite-font text helpers: centred text with a drop shadow, plain text either centred or anchored
 * top-left, and greedy word wrapping to a pixel width. Measurement comes from
 * SpriteFont.MeasureString.
 */
using System;
using System.Text;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Text
{
    internal static class TextRenderingUtilities
    {
        internal static void RenderDropShadowText(SpriteFont font, ILimitedSpriteBatch spriteBatch, Color colour, 
            Rectangle position, String text)
        {
            Vector2 measurement = font.MeasureString(text);
            int strWidth = (int)measurement.X;
            int strHeight = (int)measurement.Y;

            // Integer centring. With a rectangle at (0,50,800,50) and text measuring 200×30, left
            // = 300 and top = 60.
            int left = position.X + position.Width / 2 - strWidth / 2;
            int top = position.Y + position.Height / 2 - strHeight / 2;

            // The black copy is drawn 2 pixels down and right first, then the coloured text over
            // it.
            int shadow = 2;
            spriteBatch.DrawString(font, text, new Vector2(left + shadow, top + shadow), Color.Black);
            spriteBatch.DrawString(font, text, new Vector2(left, top), colour);
        }

        internal static void RenderPlainText(SpriteFont font, ILimitedSpriteBatch spriteBatch, Color colour,
            Rectangle position, String text, bool centre = true)
        {
            Vector2 measurement = font.MeasureString(text);
            int strWidth = (int)measurement.X;
            int strHeight = (int)measurement.Y;

            int left = position.X + position.Width / 2 - strWidth / 2;
            int top = position.Y + position.Height / 2 - strHeight / 2;
            // When centring is off, the text starts at the rectangle's top-left corner, and its
            // size does not matter.
            if (!centre)
            {
                left = position.X;
                top = position.Y;
            }

            spriteBatch.DrawString(font, text, new Vector2(left, top), colour);
        }

        /// <summary>
        /// Splits the text on single spaces and adds words greedily, starting a new line when a
        /// word would reach the width. Example with width 100, space 5 and words of width 40, 40,
        /// 30: the lines run to 45, then 90, and the third word starts a new line at 35. Words are
        /// never split, and each one keeps a trailing space.
        /// </summary>
        internal static String BreakLinesToFixedWidth(SpriteFont font, float width, String text)
        {
            String[] words = text.Split(' ');
            StringBuilder sb = new StringBuilder();
            float lineWidth = 0f;
            float spaceWidth = font.MeasureString(" ").X;
            foreach (var word in words)
            {
                Vector2 size = font.MeasureString(word);
                if (lineWidth + size.X < width)
                {
                    sb.Append(word + " ");
                    lineWidth += size.X + spaceWidth;
                }
                else
                {
                    sb.Append("\n" + word + " ");
                    lineWidth = size.X + spaceWidth;
                }
            }

            return sb.ToString();
        }
    }
}
