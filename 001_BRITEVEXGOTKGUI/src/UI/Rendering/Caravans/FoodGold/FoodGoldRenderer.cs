/*
 * Draws a caravan's food and gold amounts as two stacked rows, each made of a dark-gray backing
 * box, the number, a small icon and a word label, inside a rectangle inset by a margin. Both rows
 * are always laid out, but each part of a row is drawn only when that row's value is non-null.
 * After drawing, the postRender delegate receives the backing box of each drawn row, or null for a
 * row that was skipped.
 */
namespace BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.FoodGold
{
    using System;
    using System.Linq;
    using BRITEVEX.GOTK.GUI.UI.SpriteBatches;
    using BRITEVEX.GOTK.GUI.Textures;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Text;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework;

    internal sealed class FoodGoldRenderer
    {
        /// <summary>
        /// This figure is measured to size the number column, so the row width stays the same
        /// whatever the actual amounts are.
        /// </summary>
        private const int MAX_AMOUNT = 999999;

        private readonly ILimitedSpriteBatch m_spriteBatch;

        private readonly AllTextures m_textures;

        internal FoodGoldRenderer(ILimitedSpriteBatch spriteBatch, AllTextures textures)
        {
            this.m_spriteBatch = spriteBatch;
            this.m_textures = textures;
        }

        internal void Render(Rectangle where, int? gold, int? food, Action<Rectangle?, Rectangle?> postRender)
        {
            // Icons are 25 pixels square and the area shrinks by 10 on every side, so a 200 by 100
            // rectangle becomes 180 by 80.
            var imgsize = 25;
            var edge = 10;
            where = new Rectangle(
                where.Left + edge,
                where.Top + edge,
                where.Width - (2 * edge),
                where.Height - (2 * edge));
            var quantityFont = this.m_textures.Fonts.Quantity;
            var maxSize = quantityFont.MeasureString(MAX_AMOUNT + string.Empty);
            // Row width is the widest number plus one icon: a 60-pixel number gives 85, and the
            // row's left edge then sits 42 pixels left of the centre.
            var totalWidth = (int)maxSize.X + imgsize;
            var foodPosition = new Rectangle(
                where.Left + (where.Width / 2) - (totalWidth / 2),
                where.Top,
                totalWidth - imgsize,
                imgsize);
            // The backing box reaches 3 pixels past the number and icon on every side, hence the
            // extra 6 in both width and height.
            var foodbackPosition = new Rectangle(
                foodPosition.Left - 3,
                foodPosition.Top - 3,
                foodPosition.Width + imgsize + 6,
                foodPosition.Height + 6);
            if (food != null)
            {
                this.m_spriteBatch.Draw(this.m_textures.Misc.DialogBack, foodbackPosition, Color.DarkGray);
                TextRenderingUtilities.RenderPlainText(quantityFont, this.m_spriteBatch, Color.Black, foodPosition, food + string.Empty, true);
            }

            var foodImagePosition = new Rectangle(
                foodPosition.Right + 1,
                foodPosition.Top,
                imgsize,
                imgsize);
            if (food != null)
            {
                this.m_spriteBatch.Draw(this.m_textures.Caravan.Food, foodImagePosition, Color.White);
            }

            var labelFont = this.m_textures.Fonts.GoodLabel;
            // The size of "food" in the label font is reused for the gold label and for the gap
            // between the rows.
            var labelHeight = (int)labelFont.MeasureString("food").Y;
            var labelWidth = (int)labelFont.MeasureString("food").X;
            var foodLabelPosition = new Rectangle(
                foodImagePosition.Right + 8,
                foodImagePosition.Top + 4,
                labelWidth,
                labelHeight);
            if (food != null)
            {
                TextRenderingUtilities.RenderPlainText(
                    labelFont,
                    this.m_spriteBatch,
                    Color.Black,
                    foodLabelPosition,
                    "food",
                    true);
            }

            // The gold row's top is the food row's bottom plus the label height minus 7, so a
            // bottom of 60 with a 20-pixel label gives 73.
            var goldPosition = new Rectangle(
                foodPosition.Left,
                foodPosition.Bottom - 7 + labelHeight,
                totalWidth - imgsize,
                imgsize);
            var goldbackPosition = new Rectangle(
                goldPosition.Left - 3,
                goldPosition.Top - 3,
                goldPosition.Width + imgsize + 6,
                goldPosition.Height + 6);
            if (gold != null)
            {
                this.m_spriteBatch.Draw(this.m_textures.Misc.DialogBack, goldbackPosition, Color.DarkGray);
                TextRenderingUtilities.RenderPlainText(quantityFont, this.m_spriteBatch, Color.Black, goldPosition, gold + string.Empty, true);
            }

            // The gold icon is raised 2 pixels within its row, which the food icon is not.
            var goldImagePosition = new Rectangle(
                goldPosition.Right + 1,
                goldPosition.Top - 2,
                imgsize,
                imgsize);
            if (gold != null)
            {
                this.m_spriteBatch.Draw(this.m_textures.Caravan.Gold, goldImagePosition, Color.White);
            }

            var goldLabelPosition = new Rectangle(
                goldImagePosition.Right + 8,
                goldImagePosition.Top + 4,
                labelWidth,
                labelHeight);
            if (gold != null)
            {
                TextRenderingUtilities.RenderPlainText(
                    labelFont,
                    this.m_spriteBatch,
                    Color.Black,
                    goldLabelPosition,
                    "gold",
                    true);
            }

            // A null argument marks a row that was not drawn, so the callback can tell which boxes
            // exist.
            postRender(food != null ? foodbackPosition : (Rectangle?)null, gold != null ? goldbackPosition : (Rectangle?)null);
        }
    }
}
