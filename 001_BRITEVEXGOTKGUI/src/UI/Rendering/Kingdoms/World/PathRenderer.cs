/*
 * Draws a dotted line of green discs from source toward destination. The dots are shifted along
 * the line by the frame count, so from frame to frame they move toward the destination.
 */
namespace BRITEVEX.GOTK.GUI.UI.Rendering.Kingdoms.World
{
    using System;
    using System.Linq;
    using BRITEVEX.GOTK.GUI.UI.SpriteBatches;
    using BRITEVEX.GOTK.GUI.Textures;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    internal sealed class PathRenderer
    {
        private readonly ILimitedSpriteBatch m_spriteBatch;

        private readonly AllTextures m_textures;

        internal PathRenderer(ILimitedSpriteBatch spriteBatch, AllTextures textures)
        {
            this.m_spriteBatch = spriteBatch;
            this.m_textures = textures;
        }

        internal void Render(Vector2 source, Vector2 destination, long frameCount)
        {
            var dotSize = 10;
            var dotDist = 30;
            var dir = destination - source;
            dir.Normalize();
            // Example: at frame 47 the first dot sits 47 % 30 = 17 from source. Later dots follow
            // every 30. Drawing stops once the next dot would lie within 30 of the destination.
            dir *= frameCount % dotDist;
            var position = source + dir;
            var distance = (destination - position).Length();
            while (distance > dotDist)
            {
                // Subtracting half the dot size centres the dot's square on position.
                var rec = new Rectangle((int)(position.X - (dotSize / 2)), (int)(position.Y - (dotSize / 2)), dotSize, dotSize);
                this.m_spriteBatch.Draw(this.m_textures.Misc.Disc, rec, new Color(0f, 1f, 0.5f));
                var increaseVector = destination - position;
                increaseVector.Normalize();
                increaseVector *= dotDist;
                position += increaseVector;
                distance = (destination - position).Length();
            }
        }
    }
}
