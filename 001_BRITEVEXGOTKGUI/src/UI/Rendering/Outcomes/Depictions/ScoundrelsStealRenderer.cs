/*
 * Draws the fixed picture for a scoundrels steal event, matched by CanRender on event type alone.
 * Render draws the dialog frame and dimmed tiled grass, then a stealing figure, a large building,
 * trees and a ground tile at fixed offsets from the area's corner, without reading the event's
 * data. Only the figure is drawn in white, so it is the one sprite that is not dimmed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using BRITEVEX.GOTK.Core.Events;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;
using System;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Outcomes.Depictions
{
    internal sealed class ScoundrelsStealRenderer : IDepictionRenderer
    {
        private readonly ILimitedSpriteBatch m_spriteBatch;
        private readonly AllTextures m_textures;

        internal ScoundrelsStealRenderer(ILimitedSpriteBatch spriteBatch, AllTextures textures)
        {
            m_spriteBatch = spriteBatch;
            m_textures = textures;
        }

        bool IDepictionRenderer.CanRender(IEvent theEvent)
        {
            return theEvent.Type == EventType.ScoundrelsSteal;
        }

        void IDepictionRenderer.Render(Rectangle where, IEvent theEvent)
        {
            m_spriteBatch.Draw(m_textures.Misc.DialogBack, new Rectangle(where.Left - 10, where.Top - 10, where.Width, where.Height + 20), Color.DarkGoldenrod);
            var tint = new Color(0.6f, 0.6f, 0.6f);
            m_spriteBatch.DrawTiled(() => m_textures.Landscapes.Grass, where, tint, new Vector2(30f, 30f));

            // The figure spans 0 to 60 across and is drawn before the 120-pixel building that
            // starts at +40, so the building covers the figure's right part where they overlap.
            m_spriteBatch.Draw(m_textures.Characters.ScoundrelStealing, new Rectangle(where.Left + 0, where.Top + 15, 60, 60), Color.White);

            m_spriteBatch.Draw(m_textures.Kingdoms.Buildings[0], new Rectangle(where.Left + 40, where.Top + 0, 120, 120), tint);

            m_spriteBatch.Draw(m_textures.Landscapes.Trees[0], new Rectangle(where.Left + 130, where.Top + 15, 50, 50), tint);

            // The trees and ground tile along the lower edge are drawn after the building and
            // figure, so they appear in front of both.
            m_spriteBatch.Draw(m_textures.Landscapes.Trees[0], new Rectangle(where.Left + 0, where.Top + 60, 50, 50), tint);

            m_spriteBatch.Draw(m_textures.Landscapes.Trees[1], new Rectangle(where.Left + 20, where.Top + 61, 50, 50), tint);

            m_spriteBatch.Draw(m_textures.Landscapes.Trees[0], new Rectangle(where.Left + 35, where.Top + 64, 50, 50), tint);

            m_spriteBatch.Draw(m_textures.Landscapes.Ground[3], new Rectangle(where.Left + 65, where.Top + 63, 50, 50), tint);
        }
    }
}
