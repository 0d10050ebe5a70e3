/*
 * Draws a caravan symbol into a rectangle, choosing the texture by orientation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.Orientations;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.World
{
    internal sealed class TravellingCaravanRenderer
    {
        private readonly ILimitedSpriteBatch m_spriteBatch;
        private readonly AllTextures m_textures;

        internal TravellingCaravanRenderer(ILimitedSpriteBatch spriteBatch, AllTextures textures)
        {
            m_spriteBatch = spriteBatch;
            m_textures = textures;
        }

        internal void Render(Rectangle where, Orientation caravanOrientation)
        {
            // The orientation's integer value indexes the symbol array, so each Orientation value
            // needs a texture at that position.
            Texture2D caravanTexture = m_textures.Caravan.Symbols[(int) caravanOrientation];
            int width = where.Width;
            int height = where.Height;
            int top = where.Top;
            int left = where.Left;
            // The texture is stretched to fill exactly the given area, with no tint.
            m_spriteBatch.Draw(caravanTexture, new Rectangle(left, top, width, height), Color.White);
        }
    }
}
