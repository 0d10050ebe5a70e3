/*
 * Paints the wolf-attack scene into a rectangle given by the caller. CanRender answers true only
 * for events whose type is WolfAttack. Render lays down a gold-tinted backing panel and then grass
 * tiled in 30-pixel squares. On top go three trees, the caravan symbol and two wolves, each at a
 * fixed pixel offset and size from the rectangle's top-left corner and all untinted. The draw
 * order decides which picture covers which.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.Core.Events;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Outcomes.Depictions
{
    /// <summary>
    /// Draws a fixed scene for the wolf-attack event: wolves coming out of the trees at the
    /// caravan.
    /// </summary>
    internal sealed class WolfAttackRenderer : IDepictionRenderer
    {
        private readonly ILimitedSpriteBatch m_spriteBatch;
        private readonly AllTextures m_textures;

        internal WolfAttackRenderer(ILimitedSpriteBatch spriteBatch, AllTextures textures)
        {
            m_spriteBatch = spriteBatch;
            m_textures = textures;
        }

        bool IDepictionRenderer.CanRender(IEvent theEvent)
        {
            return theEvent.Type == EventType.WolfAttack;
        }

        void IDepictionRenderer.Render(Rectangle where, IEvent theEvent)
        {
            // The panel reaches 10 pixels above, left of and below the area, but it is only as
            // wide as the area, so its right edge ends 10 pixels inside it.
            m_spriteBatch.Draw(m_textures.Misc.DialogBack, new Rectangle(where.Left - 10, where.Top - 10, where.Width, where.Height + 20), Color.DarkGoldenrod);
            // The grass is drawn in daylight colours with Color.White, which leaves the texture as
            // it is.
            m_spriteBatch.DrawTiled(() => m_textures.Landscapes.Grass, where, Color.White, new Vector2(30f, 30f));

            // Trees first, then the caravan, then the wolves in front of both.
            m_spriteBatch.Draw(m_textures.Landscapes.Trees[0], new Rectangle(where.Left + 0, where.Top + 2, 50, 50), Color.White);
            // The tree indices 0, 1 and 3 pick different pictures from the same list, so the row
            // does not repeat one tree.
            m_spriteBatch.Draw(m_textures.Landscapes.Trees[1], new Rectangle(where.Left + 40, where.Top + 2, 50, 50), Color.White);
            m_spriteBatch.Draw(m_textures.Landscapes.Trees[3], new Rectangle(where.Left + 121, where.Top + 2, 50, 50), Color.White);
            // The symbol index 2 picks the caravan picture used here; the assassins scene uses 6
            // from the same list.
            m_spriteBatch.Draw(m_textures.Caravan.Symbols[2], new Rectangle(where.Left + 75, where.Top + 30, 76, 76), Color.White);
            // The two wolves are 22 pixels apart in height and overlap, and the second is drawn
            // lower and over the first.
            m_spriteBatch.Draw(m_textures.Characters.Wolf, new Rectangle(where.Left + 5, where.Top + 40, 50, 50), Color.White);
            m_spriteBatch.Draw(m_textures.Characters.Wolf, new Rectangle(where.Left + 25, where.Top + 62, 50, 50), Color.White);
        }
    }
}
