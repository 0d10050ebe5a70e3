/*
 * Checks the tiling order, count and clipping of DrawTiled. The fixture itself stands in as the
 * sprite batch: Draw records each destination rectangle in m_drawn, and DrawString does nothing.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using NUnit.Framework;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;

namespace BRITEVEX.GOTK.Tests.GUI
{
	[TestFixture]
	internal sealed class DrawTiledTests : ILimitedSpriteBatch
	{
		private readonly List<Rectangle> m_drawn = new List<Rectangle>();

		void ILimitedSpriteBatch.Draw(Texture2D texture, Rectangle destinationRectangle, Color color)
		{
			m_drawn.Add(destinationRectangle);
		}

		void ILimitedSpriteBatch.DrawString(SpriteFont spriteFont, string text, Vector2 position, Color color)
		{
		}

		[Test]
		public void DrawTiled_AsksOncePerTile_RowByRow_AndCutsTheLastRowAndColumn()
		{
			int asked = 0;

			((ILimitedSpriteBatch)this).DrawTiled(() => { asked++; return null; }, new Rectangle(10, 20, 50, 25), Color.White, new Vector2(20, 20));

			// A 50 by 25 area in 20 by 20 tiles needs 3 columns and 2 rows, so the delegate is
			// called 6 times even though it returns null.
			Assert.AreEqual(6, asked);
			// The area runs from x 10 to 60 and from y 20 to 45, so the last column is 60 - 50 =
			// 10 wide and the last row is 45 - 40 = 5 high.
			CollectionAssert.AreEqual(new[]
			{
				new Rectangle(10, 20, 20, 20), new Rectangle(30, 20, 20, 20), new Rectangle(50, 20, 10, 20),
				new Rectangle(10, 40, 20, 5), new Rectangle(30, 40, 20, 5), new Rectangle(50, 40, 10, 5)
			}, m_drawn);
		}
	}
}
