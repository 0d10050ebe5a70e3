using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BRITEVEX.GOTK.GUI.UI.SpriteBatches
{
    internal static class ILimitedSpriteBatchExtensions
    {
        /// <summary>
        /// Fills the area with tiles row by row, from the top left, asking for the next tile once
        /// per tile drawn. The last row and column are cut to the area's edge.
        /// </summary>
        internal static void DrawTiled(this ILimitedSpriteBatch spriteBatch, Func<Texture2D> nextTile, Rectangle area, Color color, Vector2 tileSize)
        {
            int tileWidth = (int)tileSize.X;
            int tileHeight = (int)tileSize.Y;
            for (int top = area.Top; top < area.Bottom; top += tileHeight)
            {
                int height = Math.Min(tileHeight, area.Bottom - top);
                for (int left = area.Left; left < area.Right; left += tileWidth)
                {
                    int width = Math.Min(tileWidth, area.Right - left);
                    spriteBatch.Draw(nextTile(), new Rectangle(left, top, width, height), color);
                }
            }
        }
    }
}
