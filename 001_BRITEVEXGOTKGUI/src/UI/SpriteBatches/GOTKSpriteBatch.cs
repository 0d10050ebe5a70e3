/*
 * Wraps an XNA SpriteBatch. It forwards texture and string draws, begins each batch with a
 * transformation matrix in immediate sort mode, and disposes the inner batch when it is disposed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;
using System;

namespace BRITEVEX.GOTK.GUI.UI.SpriteBatches
{
	internal sealed class GOTKSpriteBatch : IGOTKSpriteBatch, ILimitedSpriteBatch, IDisposable
	{
		private readonly SpriteBatch m_inner;

		internal GOTKSpriteBatch(GraphicsDevice graphicsDevice)
		{
			m_inner = new SpriteBatch(graphicsDevice);
		}

		void ILimitedSpriteBatch.Draw(Texture2D texture, Rectangle destinationRectangle, Color color)
		{
			m_inner.Draw(texture, destinationRectangle, color);
		}

		void ILimitedSpriteBatch.DrawString(SpriteFont spriteFont, string text, Vector2 position, Color color)
		{
			m_inner.DrawString(spriteFont, text, position, color);
		}

		void IGOTKSpriteBatch.Begin(Matrix transformation)
		{
			// Immediate mode draws sprites in submission order, so later calls layer on top. The
			// null arguments keep the default blend, sampler, depth, rasterizer and effect
			// settings.
			m_inner.Begin(SpriteSortMode.Immediate, null, null, null, null, null, transformation);
		}

		void IGOTKSpriteBatch.End()
		{
			m_inner.End();
		}

		void IDisposable.Dispose()
		{
			m_inner.Dispose();
		}
	}
}
