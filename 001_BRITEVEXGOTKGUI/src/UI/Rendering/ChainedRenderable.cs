using System.Collections.Generic;
using BRITEVEX.GOTK.GUI.FrameContexts;

namespace BRITEVEX.GOTK.GUI.UI.Rendering
{
	internal sealed class ChainedRenderable : IRenderable
	{
		readonly IEnumerable<IRenderable> m_goods;

		internal ChainedRenderable(IEnumerable<IRenderable> goods)
		{
			m_goods = goods;
		}

		internal ChainedRenderable(params IRenderable[] goods)
		{
			m_goods = goods;
		}

		/// <summary>
		/// Items render in the given order with the same arguments, so later ones draw over earlier
		/// ones. The sequence is enumerated again on every call.
		/// </summary>
		void IRenderable.Render(Microsoft.Xna.Framework.Matrix transformation, bool suppressInput, IFrameContext frameContext)
		{
			foreach (var good in m_goods)
			{
				good.Render(transformation, suppressInput, frameContext);
			}
		}
	}
}
