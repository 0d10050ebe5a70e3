/*
 * Draws a bounding box by stretching the outline texture from the shared texture set over the
 * given rectangle, tinted deep pink, through the limited sprite batch this provider is built with.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;

namespace BRITEVEX.GOTK.GUI.UI.Bounding
{
    internal sealed class BoundingBoxProvider : IBoundingBoxProvider
    {
        private readonly ILimitedSpriteBatch m_spriteBatch;
        private readonly AllTextures m_textures;

        internal BoundingBoxProvider(ILimitedSpriteBatch spriteBatch, AllTextures textures)
        {
            m_textures = textures;
            m_spriteBatch = spriteBatch;
        }

        void IBoundingBoxProvider.Draw(Rectangle rectangle, Matrix transformation)
        {
            Color colour = Color.DeepPink;
            m_spriteBatch.Draw(m_textures.Misc.Outline, rectangle, colour);
        }
    }
}
