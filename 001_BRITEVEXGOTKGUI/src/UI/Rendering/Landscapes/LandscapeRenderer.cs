/*
 * Draws the background landscape in and around a world rectangle, in four layers: tiled grass,
 * ground objects, rivers, and then a border of tree tiles topped by a bear sprite. The renderer
 * keeps only the sprite batch and the textures. All positions are worked out on each call from the
 * world rectangle and the trees, objects and rivers passed in.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms.Crests;
using BRITEVEX.GOTK.GUI.FrameContexts;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;
using System;
using System.Collections.Generic;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Landscapes
{
    /// <summary>
    /// A renderer for the background landscape.
    /// </summary>
    internal sealed class LandscapeRenderer
    {
        private readonly ILimitedSpriteBatch m_spriteBatch;
        private readonly AllTextures m_textures;

        /// <summary>
        /// Constructs a new LandscapeRenderer instance.
        /// </summary>
        /// <param name="spriteBatch">A sprite batch.</param>
        /// <param name="textures">All textures.</param>
        internal LandscapeRenderer(
            ILimitedSpriteBatch spriteBatch,
            AllTextures textures)
        {
            m_spriteBatch = spriteBatch;
            m_textures = textures;
        }

        /// <summary>
        /// Renders the background landscape.
        /// </summary>
        /// <param name="world">The full world rectangle.</param>
        /// <param name="trees">The tree indexes to place.</param>
        /// <param name="objects">The objects to place.</param>
        /// <param name="rivers">The rivers to place.</param>
        internal void Render(Rectangle world, int[] trees, IEnumerable<GroundObject> objects, IEnumerable<River> rivers)
        {
            // Grass is drawn first and the outline last, so rivers and objects lie over the grass,
            // and the tree border covers the river ends that reach past the world.
            this.RenderGrass(world);
            this.RenderGround(world, objects);
            foreach (var river in rivers)
            {
                this.RenderRiver(world, river);
            }
            this.RenderOutline(world, trees);
        }

        private void RenderRiver(Rectangle world, River river)
        {
            int waterStaggering = 30;
            int length = 1;
            // The river's head starts 190 pixels above the world, inside the 200-pixel top band
            // that RenderOutline draws over it later.
            int yPos = world.Top - 190;

            var color = new Color(0.8f, 0.8f, 0.8f);
            var waterRect = new Rectangle(river.OriginX, yPos, waterStaggering, waterStaggering);
            this.m_spriteBatch.Draw(this.m_textures.Landscapes.RiverVertical, waterRect, color);

            // ShiftX gives one sideways offset per step, and MoveNext's result is never checked,
            // so the sequence must yield a value for every step. The value read here is replaced
            // in the loop before it is used, so it never moves a tile.
            var shiftEnumerator = river.ShiftX.GetEnumerator();
            shiftEnumerator.MoveNext();
            var xShift = shiftEnumerator.Current;

            // Each trunk tile is a 30-pixel square one step below the last. With
            // VerticalsBeforeSplit = 3 and world.Top = 0, tiles sit at y = -190, -160 and -130. A
            // value of 1 or less leaves only the first tile.
            while (length < river.VerticalsBeforeSplit)
            {
                shiftEnumerator.MoveNext();
                xShift = shiftEnumerator.Current;
                waterRect = new Rectangle(waterRect.X + xShift, waterRect.Y + waterStaggering, waterStaggering, waterStaggering);
                this.m_spriteBatch.Draw(m_textures.Landscapes.RiverVertical, waterRect, color);
                length++;
            }

            // The split goes one row below the trunk's last tile. The right-turn and left-turn
            // tiles then sit on the same row, at split.X + 30 and split.X - 30.
            waterRect = new Rectangle(waterRect.X, waterRect.Y + waterStaggering, waterStaggering, waterStaggering);
            this.m_spriteBatch.Draw(m_textures.Landscapes.RiverSplit, waterRect, color);

            waterRect = new Rectangle(waterRect.X + waterStaggering, waterRect.Y, waterStaggering, waterStaggering);
            this.m_spriteBatch.Draw(m_textures.Landscapes.RiverRightTurn, waterRect, color);

            waterRect = new Rectangle(waterRect.X - waterStaggering * 2, waterRect.Y, waterStaggering, waterStaggering);
            this.m_spriteBatch.Draw(m_textures.Landscapes.RiverLeftTurn, waterRect, color);

            // The two branches start one row lower, at split.X - 35 and split.X + 35, each 5
            // pixels further out than its turn tile.
            Rectangle left = new Rectangle(waterRect.X - 5, waterRect.Y + waterStaggering, waterStaggering, waterStaggering);
            Rectangle right = new Rectangle(waterRect.X + waterStaggering * 2 + 5, waterRect.Y + waterStaggering, waterStaggering, waterStaggering);

            // Both branches move down together, so testing only left.Bottom stops both of them 210
            // pixels past the world's bottom edge. Each pass uses two ShiftX values, left first
            // and then right.
            while (left.Bottom < world.Bottom + 210)
            {
                this.m_spriteBatch.Draw(m_textures.Landscapes.RiverVertical, left, color);
                this.m_spriteBatch.Draw(m_textures.Landscapes.RiverVertical, right, color);

                shiftEnumerator.MoveNext();
                xShift = shiftEnumerator.Current;
                left = new Rectangle(left.X + xShift, left.Y + waterStaggering, waterStaggering, waterStaggering);

                shiftEnumerator.MoveNext();
                xShift = shiftEnumerator.Current;
                right = new Rectangle(right.X + xShift, right.Y + waterStaggering, waterStaggering, waterStaggering);
            }
        }

        /// <summary>
        /// Renders the grass layer of the background.
        /// </summary>
        /// <param name="world">The world rectangle.</param>
        private void RenderGrass(Rectangle world)
        {
            // The grass covers the world plus 200 pixels on each side, which matches the border
            // depth. For example, a world of (0, 0, 800, 600) becomes (-200, -200, 1200, 1000),
            // tiled in 100-pixel cells.
            int overdraw = 200;
            world = new Rectangle(world.Left - overdraw, world.Top - overdraw, world.Width + overdraw * 2, world.Height + overdraw * 2);
            int gridSize = 100;
            this.m_spriteBatch.DrawTiled(() => this.m_textures.Landscapes.Grass, world, Color.White, new Vector2(gridSize, gridSize));
        }

        /// <summary>
        /// Renders the ground.
        /// </summary>
        /// <param name="world">The world rectangle.</param>
        /// <param name="objects">The objects to place.</param>
        private void RenderGround(Rectangle world, IEnumerable<GroundObject> objects)
        {
            // Each object is a 50-pixel square centred on its Location, which is truncated to
            // integers first. An object at (120.7, 80.2) is drawn from (95, 55). Texture must be a
            // valid index into Landscapes.Ground.
            int groundObjectWidth = 50;
            foreach (var groundObject in objects)
            {
                int x = (int)groundObject.Location.X;
                int y = (int)groundObject.Location.Y;
                this.m_spriteBatch.Draw(this.m_textures.Landscapes.Ground[groundObject.Texture], new Rectangle(x - groundObjectWidth / 2, y - groundObjectWidth / 2, groundObjectWidth, groundObjectWidth), Color.White);
            }
        }

        /// <summary>
        /// Renders the outline.
        /// </summary>
        /// <param name="world">The world rectangle.</param>
        /// <param name="trees">The tree indexes to place.</param>
        private void RenderOutline(Rectangle world, int[] trees)
        {
            // The left and right bands cover the full height including both corners, while the top
            // and bottom bands cover only the world's width, so each corner is drawn once.
            int outlineSize = 200;
            var left = new Rectangle(world.Left - outlineSize, world.Top - outlineSize, outlineSize, world.Height + outlineSize * 2);
            var right = new Rectangle(world.Right, world.Top - outlineSize, outlineSize, world.Height + outlineSize * 2);
            var top = new Rectangle(world.Left, world.Top - outlineSize, world.Width, outlineSize);
            var bottom = new Rectangle(world.Left, world.Bottom, world.Width, outlineSize);

            // Each time DrawTiled asks for a texture, this shared counter goes up by one, starting
            // from -1, so the first texture is trees[0]. The counter carries on through the left,
            // right, top and bottom bands in that order, so trees must hold a valid
            // Landscapes.Trees index for every call.
            int current = -1;
            int tileSize = 50;
            Vector2 tiledTileSize = new Vector2(tileSize, tileSize);
            Action<Rectangle> tiler = s => this.m_spriteBatch.DrawTiled(() =>
            {
                current++;
                return this.m_textures.Landscapes.Trees[trees[current]];
            }, s, Color.White, tiledTileSize);
            tiler(left);
            tiler(right);
            tiler(top);
            tiler(bottom);

            // The bear is drawn after the trees, across the world's top edge. For a world with
            // Left 0, Top 0 and Width 800, its 40-pixel square starts at (425, -25).
            int bearWidth = 40;
            var bearPosition = new Rectangle(top.Left + top.Width / 2 + tileSize / 2, top.Bottom - tileSize / 2, bearWidth, bearWidth);
            this.m_spriteBatch.Draw(m_textures.Landscapes.Bear, bearPosition, Color.White);
        }
    }
}
