/*
 * Groups several renderables into one and renders each in enumeration order with the same
 * transformation, input flag and frame context. The enumerable is kept as given, so later changes
 * to the passed collection show up in later frames.
 */
using System.Collections.Generic;
using BRITEVEX.GOTK.GUI.FrameContexts;

namespace BRITEVEX.GOTK.GUI.UI.Rendering
{
	internal sealed class ChainedRenderable : IRenderable
	{
		readonly IEnumerable<IRenderable> m_renderables;

		internal ChainedRenderable(IEnumerable<IRenderable> renderables)
		{
			m_renderables = renderables;
		}

		internal ChainedRenderable(params IRenderable[] renderables)
		{
			m_renderables = renderables;
		}

		void IRenderable.Render(Microsoft.Xna.Framework.Matrix transformation, bool suppressInput, IFrameContext frameContext)
		{
			foreach (var renderable in m_renderables)
			{
				renderable.Render(transformation, suppressInput, frameContext);
			}
		}
	}
}
