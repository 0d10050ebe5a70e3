namespace BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms
{
    using System;
    using System.Linq;
    using BRITEVEX.GOTK.GUI.UI.SpriteBatches;
    using BRITEVEX.GOTK.GUI.Textures;
    using Microsoft.Xna.Framework;
    using BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms;

    /// <summary>
    /// Provides a way of rendering a kingdom without a flag, no player and no icon.
    /// </summary>
    internal sealed class LayoutRenderer
    {
        /// <summary>
        /// Sprite batch to use for rendering.
        /// </summary>
        private readonly ILimitedSpriteBatch m_spriteBatch;

        /// <summary>
        /// The bank of textures.
        /// </summary>
        private readonly AllTextures m_textures;

        /// <summary>
        /// Initializes a new instance of the <see cref="LayoutRenderer"/> class.
        /// </summary>
        /// <param name="spriteBatch">
        /// Sprite batch to use for rendering.
        /// </param>
        /// <param name="textures">
        /// The bank of textures.
        /// </param>
        internal LayoutRenderer(ILimitedSpriteBatch spriteBatch, AllTextures textures)
        {
            this.m_spriteBatch = spriteBatch;
            this.m_textures = textures;
        }

        /// <summary>
        /// Render the specified kingdom.
        /// </summary>
        /// <param name="where">
        /// Where the image is to be placed.
        /// </param>
        /// <param name="kingdom">
        /// The kingdom to render.
        /// </param>
        internal void Render(Rectangle where, IVisibleKingdom kingdom)
        {
            // An inactive kingdom shows only the destroyed image, ignoring its layout.
            if (!kingdom.IsActive)
            {
                this.m_spriteBatch.Draw(this.m_textures.Kingdoms.Destroyed, where, Color.White);
            }
            else
            {
                // Positions are computed from the width; the height ratio then squashes the
                // vertical radius, so a 380 by 285 box gives vratio 0.75.
                var size = where.Width; // assume square for building equations
                var vratio = (double)where.Height / where.Width;
                var left = where.Left;
                var top = where.Top;
                var layout = kingdom.Layout;
                var buildingsAll = layout.BuildingIdentifiers.ToArray();
                var count = buildingsAll.Length;
                // Buildings are spaced evenly round an ellipse; an empty layout divides by zero
                // here, giving an infinite step, but the loop then draws nothing.
                var amplitude = (double)MathHelper.TwoPi / count;
                // Each building is a seventh of the width, and the horizontal radius keeps it
                // inside: for 380, bsize is 54 and xrad is 163.
                var bsize = (int)(size / 7.0);
                var xrad = (size - bsize) / 2.0;
                // The vertical radius shrinks with the ratio: with width 380 and vratio 0.75, 326
                // × 0.75 / 2.1 gives about 116.
                var yrad = (((size - bsize) * vratio) / (2.0 * (1.8 - vratio)));

                var marketSize = where.Width;
                var x2 = (int)(left + (size / 2.0) - (marketSize / 2.0));
                // The pavement is centred, then pushed down by half the vertical radius so it sits
                // under the ring of buildings.
                var y2 = (int)(top + (size * vratio / 2.0) - (marketSize / 2.0) + (yrad / 2.0));
                // A dark copy one pixel down and right is drawn first as a shadow under the
                // pavement.
                this.m_spriteBatch.Draw(this.m_textures.Misc.Pavement, new Rectangle(x2 + 1, y2 + 1, marketSize, (int)(marketSize * vratio)), new Color(0, 0, 0, 0.7f));
                this.m_spriteBatch.Draw(this.m_textures.Misc.Pavement, new Rectangle(x2, y2, marketSize, (int)(marketSize * vratio)), new Color(1, 1, 1, 0.8f));

                for (var i = 0; i < count; ++i)
                {
                    var xValue = (int)(left + xrad + (xrad * Math.Sin(i * amplitude)));
                    var yValue = (int)(top + yrad + (yrad * Math.Cos(i * amplitude)));
                    this.m_spriteBatch.Draw(this.m_textures.Kingdoms.Buildings[buildingsAll[i]], new Rectangle(xValue, yValue, bsize, bsize), Color.White);
                }

                // The market icon is a fifth of the width, drawn last and centred on the box so it
                // sits over the buildings.
                var size2 = size / 5;
                this.m_spriteBatch.Draw(this.m_textures.Kingdoms.Markets[layout.MarketIdentifier], new Rectangle((int)(left + (size / 2.0) - (size2 / 2.0)), (int)(top + (size * vratio / 2.0) - (size2 / 2.0)), size2, size2), Color.White);
            }
        }
    }
}
