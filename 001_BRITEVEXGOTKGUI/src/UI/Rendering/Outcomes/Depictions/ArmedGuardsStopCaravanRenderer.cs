/*
 * Draws the fixed picture for the armed-guards event. CanRender lets a caller pick this renderer
 * by event type. Render paints the scene back to front at hard-coded pixel offsets from `where`:
 * backdrop, grass, a back row of trees, the caravan, four guards, a ground tile and a front row of
 * trees. Later draws cover earlier ones.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.Core.Events;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Outcomes.Depictions
{
    internal sealed class ArmedGuardsStopCaravanRenderer : IDepictionRenderer
    {
        private readonly ILimitedSpriteBatch m_spriteBatch;
        private readonly AllTextures m_textures;

        internal ArmedGuardsStopCaravanRenderer(ILimitedSpriteBatch spriteBatch, AllTextures textures)
        {
            m_spriteBatch = spriteBatch;
            m_textures = textures;
        }

        bool IDepictionRenderer.CanRender(IEvent theEvent)
        {
            // Only the ArmedGuardsStopCaravan event type is accepted.
            return theEvent.Type == EventType.ArmedGuardsStopCaravan;
        }

        void IDepictionRenderer.Render(Rectangle where, IEvent theEvent)
        {
            // The backdrop is shifted 10 pixels left and up and is 20 pixels taller, with the same
            // width. It therefore shows 10 pixels beyond `where` on the left, top and bottom, and
            // ends 10 pixels short of its right edge.
            m_spriteBatch.Draw(m_textures.Misc.DialogBack, new Rectangle(where.Left - 10, where.Top - 10, where.Width, where.Height + 20), Color.DarkGoldenrod);
            m_spriteBatch.DrawTiled(delegate { return m_textures.Landscapes.Grass; }, where, Color.White, new Vector2(30, 30));

            // Trees
            m_spriteBatch.Draw(m_textures.Landscapes.Trees[1], new Rectangle(where.Left, where.Top + 2, 50, 50), Color.White);
            // The last back-row tree starts at +121 and is 50 wide, so the scene reaches about 171
            // pixels from the left of `where`.
            m_spriteBatch.Draw(m_textures.Landscapes.Trees[3], new Rectangle(where.Left + 40, where.Top + 3, 50, 50), Color.White);
            m_spriteBatch.Draw(m_textures.Landscapes.Trees[2], new Rectangle(where.Left + 80, where.Top + 1, 50, 50), Color.White);
            m_spriteBatch.Draw(m_textures.Landscapes.Trees[2], new Rectangle(where.Left + 121, where.Top + 4, 50, 50), Color.White);

            // The Caravan
            m_spriteBatch.Draw(m_textures.Caravan.Symbols[6], new Rectangle(where.Left + 10, where.Top + 20, 76, 76), Color.White);

            // The Attacking Guards
            m_spriteBatch.Draw(m_textures.Characters.Guard, new Rectangle(where.Left + 100, where.Top + 20, 56, 56), Color.White);
            // The guards are drawn after the caravan so they overlap it. Their sizes vary from 53
            // to 58 pixels.
            m_spriteBatch.Draw(m_textures.Characters.Guard, new Rectangle(where.Left + 80, where.Top + 24, 56, 56), Color.White);
            m_spriteBatch.Draw(m_textures.Characters.Guard, new Rectangle(where.Left + 60, where.Top + 50, 53, 53), Color.White);
            m_spriteBatch.Draw(m_textures.Characters.Guard, new Rectangle(where.Left + 103, where.Top + 40, 58, 58), Color.White);

            m_spriteBatch.Draw(m_textures.Landscapes.Ground[0], new Rectangle(where.Left + 110, where.Top + 72, 50, 50), Color.White);

            // The front trees start about 70 pixels down while the caravan runs to Top+96, so
            // these trees cover the lower part of the caravan and the guards.
            m_spriteBatch.Draw(m_textures.Landscapes.Trees[0], new Rectangle(where.Left, where.Top + 70, 50, 50), Color.White);
            m_spriteBatch.Draw(m_textures.Landscapes.Trees[0], new Rectangle(where.Left + 37, where.Top + 69, 50, 50), Color.White);
            m_spriteBatch.Draw(m_textures.Landscapes.Trees[0], new Rectangle(where.Left + 83, where.Top + 69, 50, 50), Color.White);
            m_spriteBatch.Draw(m_textures.Landscapes.Trees[0], new Rectangle(where.Left + 122, where.Top + 68, 50, 50), Color.White);
        }
    }
}
