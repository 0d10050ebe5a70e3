/*
 * Exposes only two drawing calls, a texture into a rectangle and text at a position, without Begin
 * or End.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BRITEVEX.GOTK.GUI.UI.SpriteBatches
{
    internal interface ILimitedSpriteBatch
    {
        void Draw(Texture2D texture, Rectangle destinationRectangle, Color color);
        void DrawString(SpriteFont spriteFont, string text, Vector2 position, Color color);
    }
}
