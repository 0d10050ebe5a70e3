/*
 * Paints the night scene for the assassins-murder event into a rectangle given by the caller.
 * CanRender answers true only for events whose type is AssassinsMurder. Render then draws, in
 * order, a gold-tinted backing panel, tiled grass, two trees, a caravan symbol, two dead guards
 * and the assassin. Each piece sits at a fixed pixel offset and size from the rectangle's top-left
 * corner. The sprite batch and textures come in through the constructor and are only read here.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.Core.Events;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Outcomes.Depictions
{
    /// <summary>
    /// Draws a fixed scene for the assassins-murder event: an assassin standing over the dead
    /// guards beside the caravan, at night.
    /// </summary>
    internal sealed class AssassinsMurderRenderer : IDepictionRenderer
    {
        private readonly ILimitedSpriteBatch m_spriteBatch;
        private readonly AllTextures m_textures;

        internal AssassinsMurderRenderer(ILimitedSpriteBatch spriteBatch, AllTextures textures)
        {
            m_spriteBatch = spriteBatch;
            m_textures = textures;
        }

        bool IDepictionRenderer.CanRender(IEvent theEvent)
        {
            return theEvent.Type == EventType.AssassinsMurder;
        }

        void IDepictionRenderer.Render(Rectangle where, IEvent theEvent)
        {
            // The panel starts 10 pixels up and left of the area and is 20 pixels taller but no
            // wider, so its right edge stops 10 pixels short of the area's. Example: where = (30,
            // 30, 165, 120) gives a panel at (20, 20, 165, 140).
            m_spriteBatch.Draw(m_textures.Misc.DialogBack, new Rectangle(where.Left - 10, where.Top - 10, where.Width, where.Height + 20), Color.DarkGoldenrod);
            // The scenery is darkened; the assassin is drawn untinted so he stands out.
            var tint = new Color(0.5f, 0.5f, 0.6f);
            // The delegate hands back the same grass texture for every 30-pixel tile, and the last
            // row and column are cut at the area's edge.
            m_spriteBatch.DrawTiled(() => m_textures.Landscapes.Grass, where, tint, new Vector2(30f, 30f));

            m_spriteBatch.Draw(m_textures.Landscapes.Trees[0], new Rectangle(where.Left + 0, where.Top + 2, 50, 50), tint);
            m_spriteBatch.Draw(m_textures.Landscapes.Trees[2], new Rectangle(where.Left + 121, where.Top + 2, 50, 50), tint);
            // Sizes and offsets are fixed pixels and are not scaled to the size of where.
            m_spriteBatch.Draw(m_textures.Caravan.Symbols[6], new Rectangle(where.Left + 10, where.Top + 20, 76, 76), tint);
            m_spriteBatch.Draw(m_textures.Characters.DeadGuard, new Rectangle(where.Left + 70, where.Top + 65, 50, 40), tint);
            m_spriteBatch.Draw(m_textures.Characters.DeadGuard, new Rectangle(where.Left + 105, where.Top + 75, 50, 40), tint);
            // Drawn last so the assassin lies on top of the trees and guards where they overlap.
            m_spriteBatch.Draw(m_textures.Characters.Assassin, new Rectangle(where.Left + 95, where.Top + 15, 56, 56), Color.White);
        }
    }
}
