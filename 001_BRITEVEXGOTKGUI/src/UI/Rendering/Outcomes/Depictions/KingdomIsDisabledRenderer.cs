/*
 * Depicts the kingdom-disabled event. CanRender accepts only events of type KingdomIsDisabled, and
 * Render draws a layered scene for such an event. The layers are drawn in sequence, so later ones
 * cover earlier ones.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.Core.Events;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Outcomes.Depictions
{
    internal sealed class KingdomIsDisabledRenderer : IDepictionRenderer
    {
        private readonly ILimitedSpriteBatch m_spriteBatch;
        private readonly AllTextures m_textures;

        internal KingdomIsDisabledRenderer(ILimitedSpriteBatch spriteBatch, AllTextures textures)
        {
            m_spriteBatch = spriteBatch;
            m_textures = textures;
        }

        bool IDepictionRenderer.CanRender(IEvent theEvent)
        {
            return theEvent.Type == EventType.KingdomIsDisabled;
        }

        void IDepictionRenderer.Render(Rectangle where, IEvent theEvent)
        {
            // The backing panel is shifted 10 pixels up and left and is 20 pixels taller, but
            // keeps the same width. It therefore shows 10 pixels above, below and to the left, and
            // ends 10 pixels short on the right.
            m_spriteBatch.Draw(m_textures.Misc.DialogBack, 
                new Rectangle(where.Left - 10, where.Top - 10, where.Width, where.Height + 20),
                Color.DarkGoldenrod);
            // Grass fills the whole area and covers the panel except its exposed border.
            m_spriteBatch.DrawTiled(() => m_textures.Landscapes.Grass, 
                where, Color.White, new Vector2(30f, 30f));
            m_spriteBatch.Draw(m_textures.Kingdoms.Destroyed, new Rectangle(where.Left + 5, where.Top + 5, 150, 100), Color.White);
            // The tree spans Left+135 to Left+185, so it overlaps the right edge of the
            // destroyed-kingdom image, which ends at Left+155.
            m_spriteBatch.Draw(m_textures.Landscapes.Trees[0], new Rectangle(where.Left + 135, where.Top + 40, 50, 50), Color.White);
        }
    }
}
