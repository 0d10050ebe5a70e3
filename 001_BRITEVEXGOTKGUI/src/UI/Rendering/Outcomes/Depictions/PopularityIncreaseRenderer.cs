/*
 * Draws the fixed picture for a popularity increase event, chosen when CanRender sees that event
 * type. Render paints the dark golden dialog frame and tiled grass, then two trees, a market and
 * four villagers at fixed pixel offsets from the area's corner; the event argument is not read.
 * Unlike the ambush and theft scenes, everything here is drawn in white, so nothing is dimmed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using BRITEVEX.GOTK.Core.Events;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;
using System;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Outcomes.Depictions
{
    internal sealed class PopularityIncreaseRenderer : IDepictionRenderer
    {
        private readonly ILimitedSpriteBatch m_spriteBatch;
        private readonly AllTextures m_textures;

        internal PopularityIncreaseRenderer(ILimitedSpriteBatch spriteBatch, AllTextures textures)
        {
            m_spriteBatch = spriteBatch;
            m_textures = textures;
        }

        bool IDepictionRenderer.CanRender(IEvent theEvent)
        {
            return theEvent.Type == EventType.PopularityIncrease;
        }

        void IDepictionRenderer.Render(Rectangle where, IEvent theEvent)
        {
            // Same frame geometry as the other depictions: 10 pixels out on the top, left and
            // bottom, with the area's width kept.
            m_spriteBatch.Draw(m_textures.Misc.DialogBack, new Rectangle(where.Left - 10, where.Top - 10, where.Width, where.Height + 20), Color.DarkGoldenrod);
            m_spriteBatch.DrawTiled(() => m_textures.Landscapes.Grass, where, Color.White, new Vector2(30f, 30f));

            m_spriteBatch.Draw(m_textures.Landscapes.Trees[3], new Rectangle(where.Left + 0, where.Top + 2, 50, 50), Color.White);

            m_spriteBatch.Draw(m_textures.Landscapes.Trees[0], new Rectangle(where.Left + 40, where.Top + 2, 50, 50), Color.White);

            // The market is drawn before the villagers, so any villager that overlaps it appears
            // in front.
            m_spriteBatch.Draw(m_textures.Kingdoms.Markets[0], new Rectangle(where.Left + 60, where.Top + 40, 50, 50), Color.White);

            // Villagers 0 to 3 are each 60 pixels square. The rightmost one ends 165 pixels from
            // the left edge and the lowest ends 130 pixels below the top, so index 3 of Villagers
            // must exist.
            m_spriteBatch.Draw(m_textures.Characters.Villagers[0], new Rectangle(where.Left + 80, where.Top + 5, 60, 60), Color.White);

            m_spriteBatch.Draw(m_textures.Characters.Villagers[1], new Rectangle(where.Left + 20, where.Top + 60, 60, 60), Color.White);

            m_spriteBatch.Draw(m_textures.Characters.Villagers[2], new Rectangle(where.Left + 105, where.Top + 35, 60, 60), Color.White);

            m_spriteBatch.Draw(m_textures.Characters.Villagers[3], new Rectangle(where.Left + 60, where.Top + 70, 60, 60), Color.White);
        }
    }
}
