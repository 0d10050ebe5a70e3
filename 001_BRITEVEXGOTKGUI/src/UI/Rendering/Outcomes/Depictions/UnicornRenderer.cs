/*
 * Draws the picture for a unicorn event: a dark goldenrod backing, a tiled grass field, a cluster
 * of trees, the unicorn, and a row of trees and ground in front. Calls later in Render paint over
 * earlier ones, so the draw order sets the layering: trees drawn before the unicorn sit behind it,
 * and those drawn after it cover its lower part. Every sprite uses a fixed pixel offset and size
 * from the region's top-left corner, so the scene does not scale with the region. CanRender
 * accepts only events of type Unicorn.
 */
namespace BRITEVEX.GOTK.GUI.UI.Rendering.Outcomes.Depictions
{
    using Core.Events;
    using Microsoft.Xna.Framework.Graphics;
    using UI.SpriteBatches;
    using Microsoft.Xna.Framework;
    using GUI.Textures;

    /// <summary>
    /// Represents a type used to render the depiction of a unicorn event
    /// </summary>
    internal sealed class UnicornRenderer : IDepictionRenderer
    {
        private readonly ILimitedSpriteBatch m_spriteBatch;
        private readonly AllTextures m_textures;

        /// <summary>
        /// Initializes a new instance of the <see cref="UnicornRenderer" /> class.
        /// </summary>
        /// <param name="spriteBatch">The sprite batch.</param>
        /// <param name="textures">The textures.</param>
        internal UnicornRenderer(ILimitedSpriteBatch spriteBatch, AllTextures textures)
        {
            this.m_spriteBatch = spriteBatch;
            this.m_textures = textures;
        }

        bool IDepictionRenderer.CanRender(IEvent theEvent)
        {
            return theEvent.Type == Core.Events.EventType.Unicorn;
        }

        void IDepictionRenderer.Render(Microsoft.Xna.Framework.Rectangle where, IEvent theEvent)
        {
            // The backing starts 10 pixels above and left of the region and is 20 pixels taller.
            // For a region at (100,100) sized 200x100, it covers (90,90) sized 200x120, so it
            // shows a border above, below and to the left, and its right edge ends at 290.
            this.m_spriteBatch.Draw(
                this.m_textures.Misc.DialogBack,
                new Rectangle(where.Left - 10, where.Top - 10, where.Width, where.Height + 20),
                Color.DarkGoldenrod);

            // The grass covers exactly the given region over the backing, so only the backing's
            // offset margins remain visible around it.
            this.m_spriteBatch.DrawTiled(
                () => this.m_textures.Landscapes.Grass,
                where,
                Color.White,
                new Vector2(30, 30));

            // The back row holds four 50x50 trees at x offsets 0, 40, 80 and 121, each overlapping
            // the previous one by about 10 pixels. The Trees array must hold at least four
            // entries, because index 3 is used below.
            this.m_spriteBatch.Draw(
                this.m_textures.Landscapes.Trees[0],
                new Rectangle(where.Left + 000, where.Top + 002, 050, 050),
                Color.White);
            this.m_spriteBatch.Draw(
                this.m_textures.Landscapes.Trees[1],
                new Rectangle(where.Left + 040, where.Top + 002, 050, 050),
                Color.White);
            this.m_spriteBatch.Draw(
                this.m_textures.Landscapes.Trees[2],
                new Rectangle(where.Left + 080, where.Top + 002, 050, 050),
                Color.White);
            this.m_spriteBatch.Draw(
                this.m_textures.Landscapes.Trees[1],
                new Rectangle(where.Left + 121, where.Top + 002, 050, 050),
                Color.White);

            // These left-side trees step downward at y offsets 20, 40 and 50 and are drawn before
            // the unicorn, so it appears in front of them.
            this.m_spriteBatch.Draw(
                this.m_textures.Landscapes.Trees[0],
                new Rectangle(where.Left + 020, where.Top + 020, 050, 050),
                Color.White);
            this.m_spriteBatch.Draw(
                this.m_textures.Landscapes.Trees[3],
                new Rectangle(where.Left + 010, where.Top + 040, 050, 050),
                Color.White);
            this.m_spriteBatch.Draw(
                this.m_textures.Landscapes.Trees[2],
                new Rectangle(where.Left + 022, where.Top + 050, 050, 050),
                Color.White);

            // The unicorn is 76x76, larger than the 50x50 trees, and spans x offsets 55 to 131 and
            // y offsets 13 to 89.
            this.m_spriteBatch.Draw(
                this.m_textures.Characters.Unicorn,
                new Rectangle(where.Left + 055, where.Top + 013, 076, 076),
                Color.White);

            // The foreground row starts at y offsets 60 to 64, so it covers the unicorn's lower
            // part from about y 60 down. Its last sprite is Ground[3] rather than a tree.
            this.m_spriteBatch.Draw(
                this.m_textures.Landscapes.Trees[0],
                new Rectangle(where.Left + 020, where.Top + 060, 050, 050),
                Color.White);
            this.m_spriteBatch.Draw(
                this.m_textures.Landscapes.Trees[1],
                new Rectangle(where.Left + 040, where.Top + 061, 050, 050),
                Color.White);
            this.m_spriteBatch.Draw(
                this.m_textures.Landscapes.Trees[0],
                new Rectangle(where.Left + 055, where.Top + 064, 050, 050),
                Color.White);
            this.m_spriteBatch.Draw(
                this.m_textures.Landscapes.Ground[3],
                new Rectangle(where.Left + 085, where.Top + 063, 050, 050),
                Color.White);
        }
    }
}
