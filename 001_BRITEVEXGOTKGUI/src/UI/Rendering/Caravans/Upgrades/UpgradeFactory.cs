/*
 * Creates Upgrade renderables. The shared text renderer, upgrade renderer, mouse state provider
 * and dialog factory are combined with each call's upgrade, position, quantity getter and
 * showOutOf flag.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.Core.Caravans.Upgrading;
using BRITEVEX.GOTK.GUI.Input;
using BRITEVEX.GOTK.GUI.UI.Rendering.Dialogs;
using BRITEVEX.GOTK.GUI.UI.Rendering.Text;
using System;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.Upgrades
{
	internal sealed class UpgradeFactory : IUpgradeFactory
	{
		private readonly TextRectangleRenderer m_textRenderer;
		private readonly UpgradeRenderer m_renderer;
		private readonly IMouseStateProvider m_mouseStateProvider;
		private readonly IDialogFactory m_dialogFactory;

		internal UpgradeFactory(TextRectangleRenderer textRenderer, UpgradeRenderer renderer, IMouseStateProvider mouseStateProvider, IDialogFactory dialogFactory)
		{
			m_textRenderer = textRenderer;
			m_renderer = renderer;
			m_mouseStateProvider = mouseStateProvider;
			m_dialogFactory = dialogFactory;
		}

		/// <summary>
		/// A new Upgrade is made on every call. quantityGetter is passed along as a function, so no
		/// quantity is read here.
		/// </summary>
		IRenderable IUpgradeFactory.Create(Func<int> quantityGetter, IUpgrade upgrade, Rectangle position, bool showOutOf)
		{
			IRenderable renderable = new Upgrade(m_textRenderer, m_renderer, upgrade, position, m_mouseStateProvider, m_dialogFactory, quantityGetter, showOutOf);
			return renderable;
		}
	}
}
