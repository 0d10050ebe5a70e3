/*
 * Builds food-and-gold renderables, each a FoodGold placed at a given rectangle. The factory keeps
 * a renderer, a dialog factory, a mouse state provider and a text renderer, and passes those same
 * instances to every FoodGold it creates. Callers supply only the position and the two value
 * getters.
 */
using BRITEVEX.GOTK.GUI.Input;
using BRITEVEX.GOTK.GUI.UI.Rendering.Dialogs;
using BRITEVEX.GOTK.GUI.UI.Rendering.Text;
using System;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.FoodGold
{
    internal sealed class FoodGoldFactory : IFoodGoldFactory
    {
        private readonly FoodGoldRenderer m_foodGoldRenderer;
        private readonly IDialogFactory m_dialogFactory;
        private readonly IMouseStateProvider m_mouseStateProvider;
        private readonly TextRectangleRenderer m_textRenderer;

        internal FoodGoldFactory(FoodGoldRenderer foodGoldRenderer, IDialogFactory dialogFactory,
            IMouseStateProvider mouseStateProvider, TextRectangleRenderer textRenderer)
        {
            m_foodGoldRenderer = foodGoldRenderer;
            m_textRenderer = textRenderer;
            m_dialogFactory = dialogFactory;
            m_mouseStateProvider = mouseStateProvider;
        }

        /// <summary>
        /// Food and gold arrive as int? delegates rather than values, so no amount is read at
        /// creation time.
        /// </summary>
        IRenderable IFoodGoldFactory.Create(Microsoft.Xna.Framework.Rectangle position,
            Func<int?> foodGetter, Func<int?> goldGetter)
        {
            return new FoodGold(m_foodGoldRenderer, position, foodGetter, goldGetter, m_dialogFactory,
                m_mouseStateProvider, m_textRenderer);
        }
    }
}
