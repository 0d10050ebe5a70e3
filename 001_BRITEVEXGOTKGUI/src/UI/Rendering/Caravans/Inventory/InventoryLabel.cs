/*
 * Renders an inventory label. It first draws a caravan portrait facing east in a 40 by 40 square
 * at the label's left edge, 3 pixels below its top. It then draws the label itself over the whole
 * position.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.GUI.FrameContexts;
using BRITEVEX.GOTK.GUI.UI.Orientations;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.Inventory
{
	internal sealed class InventoryLabel : IRenderable
	{
		private readonly InventoryLabelRenderer m_renderer;
		private readonly GUI.UI.Rendering.Caravans.World.TravellingCaravanRenderer m_caravanRenderer;
		private readonly Rectangle m_position;

		internal InventoryLabel(InventoryLabelRenderer renderer, GUI.UI.Rendering.Caravans.World.TravellingCaravanRenderer caravanRenderer, Rectangle position)
		{
			m_renderer = renderer;
			m_caravanRenderer = caravanRenderer;
			m_position = position;
		}

		/// <summary>
		/// The transformation, input flag and frame context are not passed on; neither renderer
		/// receives them.
		/// </summary>
		void IRenderable.Render(Matrix transformation, bool suppressInput, IFrameContext frameContext)
		{
			int height = 40;
			Rectangle portraitPosition = new Rectangle(m_position.Left, m_position.Top + 3, height, height);
			m_caravanRenderer.Render(portraitPosition, Orientation.East);

			m_renderer.Render(m_position);
		}
	}
}
