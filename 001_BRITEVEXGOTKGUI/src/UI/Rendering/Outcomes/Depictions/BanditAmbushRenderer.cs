/*
 * Draws the fixed picture shown for a bandit ambush event. CanRender accepts only BanditAmbush
 * events, so a caller can pick this renderer from a set of depiction renderers by asking each one
 * in turn. Render lays out a dark golden dialog frame and tiled grass, then sprites at fixed pixel
 * offsets from the target rectangle's top-left corner; the event itself is not read while drawing.
 * Later draws cover earlier ones, so the order of the calls decides which sprites appear in front.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using BRITEVEX.GOTK.Core.Events;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;
using System;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Outcomes.Depictions
{
    internal sealed class BanditAmbushRenderer : IDepictionRenderer
    {
        private readonly ILimitedSpriteBatch m_spriteBatch;
        private readonly AllTextures m_textures;

        internal BanditAmbushRenderer(ILimitedSpriteBatch spriteBatch, AllTextures textures)
        {
            m_spriteBatch = spriteBatch;
            m_textures = textures;
        }

        bool IDepictionRenderer.CanRender(IEvent theEvent)
        {
            return theEvent.Type == EventType.BanditAmbush;
        }

        void IDepictionRenderer.Render(Rectangle where, IEvent theEvent)
        {
            // The frame starts 10 pixels left of and above the area and is 20 pixels taller, so it
            // extends 10 above and 10 below. It keeps the area's width, so with its left edge
            // moved by 10 it ends 10 pixels short on the right. For example, where =
            // (100,100,180,120) gives a frame of (90,90,180,140).
            m_spriteBatch.Draw(m_textures.Misc.DialogBack, new Rectangle(where.Left - 10, where.Top - 10, where.Width, where.Height + 20), Color.DarkGoldenrod);
            // This colour multiplies each channel by 0.6. The landscape and caravan symbol use it,
            // while the campfire and bandits use white, so those figures stand out.
            var tint = new Color(0.6f, 0.6f, 0.6f);
            // The texture is passed as a function and tiled in 30 by 30 pieces across the area.
            m_spriteBatch.DrawTiled(() => m_textures.Landscapes.Grass, where, tint, new Vector2(30f, 30f));

            // Offsets are fixed pixels and are not scaled to where's size. The sprites reach about
            // 171 pixels right and 121 down from the corner, and tree indices 0 to 3 must exist in
            // the texture list.
            m_spriteBatch.Draw(m_textures.Landscapes.Trees[0], new Rectangle(where.Left + 0, where.Top + 2, 50, 50), tint);

            m_spriteBatch.Draw(m_textures.Landscapes.Trees[1], new Rectangle(where.Left + 40, where.Top + 2, 50, 50), tint);

            m_spriteBatch.Draw(m_textures.Landscapes.Trees[2], new Rectangle(where.Left + 80, where.Top + 2, 50, 50), tint);

            m_spriteBatch.Draw(m_textures.Landscapes.Trees[3], new Rectangle(where.Left + 121, where.Top + 2, 50, 50), tint);

            m_spriteBatch.Draw(m_textures.Landscapes.Trees[1], new Rectangle(where.Left + 10, where.Top + 20, 50, 50), tint);

            m_spriteBatch.Draw(m_textures.Landscapes.Trees[0], new Rectangle(where.Left + 0, where.Top + 40, 50, 50), tint);

            m_spriteBatch.Draw(m_textures.Landscapes.Trees[3], new Rectangle(where.Left + 12, where.Top + 50, 50, 50), tint);

            // Caravan symbol index 5 is drawn dimmed, before the campfire and bandits that follow,
            // so those sit on top of it.
            m_spriteBatch.Draw(m_textures.Caravan.Symbols[5], new Rectangle(where.Left + 67, where.Top + 13, 76, 76), tint);

            m_spriteBatch.Draw(m_textures.Misc.Campfire, new Rectangle(where.Left + 60, where.Top + 51, 20, 20), Color.White);

            // Three overlapping bandits, each 10 pixels further right and down than the last; the
            // third is 50 pixels square rather than 56.
            m_spriteBatch.Draw(m_textures.Characters.Bandit, new Rectangle(where.Left + 90, where.Top + 0, 56, 56), Color.White);

            m_spriteBatch.Draw(m_textures.Characters.Bandit, new Rectangle(where.Left + 100, where.Top + 10, 56, 56), Color.White);

            m_spriteBatch.Draw(m_textures.Characters.Bandit, new Rectangle(where.Left + 110, where.Top + 20, 50, 50), Color.White);

            // The bottom row of trees is drawn last, so it overlaps the lower part of the scene in
            // front of the earlier sprites.
            m_spriteBatch.Draw(m_textures.Landscapes.Trees[2], new Rectangle(where.Left + 20, where.Top + 70, 50, 50), tint);

            m_spriteBatch.Draw(m_textures.Landscapes.Trees[1], new Rectangle(where.Left + 40, where.Top + 71, 50, 50), tint);

            m_spriteBatch.Draw(m_textures.Landscapes.Trees[2], new Rectangle(where.Left + 55, where.Top + 69, 50, 50), tint);

            m_spriteBatch.Draw(m_textures.Landscapes.Ground[3], new Rectangle(where.Left + 85, where.Top + 70, 50, 50), tint);

            m_spriteBatch.Draw(m_textures.Landscapes.Trees[2], new Rectangle(where.Left + 93, where.Top + 67, 50, 50), tint);

            m_spriteBatch.Draw(m_textures.Landscapes.Trees[3], new Rectangle(where.Left + 100, where.Top + 68, 50, 50), tint);

            m_spriteBatch.Draw(m_textures.Landscapes.Trees[0], new Rectangle(where.Left + 120, where.Top + 68, 50, 50), tint);
        }
    }
}
