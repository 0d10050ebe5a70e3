/*
 * Draws a fixed scene for popularity-decrease events. The scene is a dark goldenrod frame, tiled
 * grass, two trees, a market and four villagers, each placed at a hard-coded offset from the
 * target rectangle. Nothing drawn depends on the event.
 */
using System;
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.Core.Events;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Outcomes.Depictions
{
	internal sealed class PopularityDecreaseRenderer : IDepictionRenderer
	{
		readonly ILimitedSpriteBatch m_spriteBatch;
		readonly AllTextures m_textures;

		internal PopularityDecreaseRenderer(ILimitedSpriteBatch spriteBatch, AllTextures textures)
		{
			m_spriteBatch = spriteBatch;
			m_textures = textures;
		}

		/// <summary>
		/// Only popularity-decrease events are drawn here. Any other event type is left to other
		/// depiction renderers.
		/// </summary>
		bool IDepictionRenderer.CanRender(IEvent theEvent)
		{
			return theEvent.Type == EventType.PopularityDecrease;
		}
		
		void IDepictionRenderer.Render(Rectangle where, IEvent theEvent)
		{
			// The frame starts 10 px above and left of where and is 20 px taller but no wider, so
			// its right edge stops 10 px short; for example, where (100,100,200,150) gives
			// (90,90,200,170).
			m_spriteBatch.Draw(m_textures.Misc.DialogBack, new Rectangle(where.Left - 10, where.Top - 10, where.Width, where.Height + 20), Color.DarkGoldenrod);
			m_spriteBatch.DrawTiled(() => m_textures.Landscapes.Grass, where, Color.White, new Vector2(30));

			// Offsets are fixed pixels, so if where is narrower than 165 or shorter than 130,
			// sprites spill past it.
			m_spriteBatch.Draw(m_textures.Landscapes.Trees[3], new Rectangle(where.Left, where.Top + 2, 50, 50), Color.White);
			m_spriteBatch.Draw(m_textures.Landscapes.Trees[0], new Rectangle(where.Left + 40, where.Top + 2, 50, 50), Color.White);
			m_spriteBatch.Draw(m_textures.Kingdoms.Markets[0], new Rectangle(where.Left + 60, where.Top + 40, 50, 50), Color.White);

			m_spriteBatch.Draw(m_textures.Characters.Villagers[0], new Rectangle(where.Left + 80, where.Top + 5, 60, 60), Color.White);
			m_spriteBatch.Draw(m_textures.Characters.Villagers[1], new Rectangle(where.Left + 20, where.Top + 60, 60, 60), Color.White);
			m_spriteBatch.Draw(m_textures.Characters.Villagers[2], new Rectangle(where.Left + 105, where.Top + 35, 60, 60), Color.White);
			m_spriteBatch.Draw(m_textures.Characters.Villagers[3], new Rectangle(where.Left + 60, where.Top + 70, 60, 60), Color.White);
		}
	}
}
