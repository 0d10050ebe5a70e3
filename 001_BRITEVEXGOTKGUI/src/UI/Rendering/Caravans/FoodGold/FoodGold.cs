/*
 * Draws a caravan's food and gold counters and shows a hover tooltip over either icon.
 * FoodGoldRenderer draws the counters and calls back with the icon rectangles it used. PostRender
 * then tests the mouse against those rectangles. For a hovered icon it queues a popout dialog on
 * the frame context as a deferred action, so the popout is drawn after the rest of the frame's
 * renderables and sits on top of them.
 */
using System;
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.GUI.FrameContexts;
using BRITEVEX.GOTK.GUI.Input;
using BRITEVEX.GOTK.GUI.UI.Rendering.Dialogs;
using BRITEVEX.GOTK.GUI.UI.Rendering.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.FoodGold
{
    /// <summary>
    /// Holds getters rather than values, so every frame shows the current amounts.
    /// </summary>
    internal sealed class FoodGold : IRenderable
    {
        private readonly FoodGoldRenderer m_foodGoldRenderer;
        private readonly Rectangle m_position;
        /// <summary>
        /// A null result is passed straight to the renderer. How null is shown is left to it.
        /// </summary>
        private readonly Func<int?> m_foodGetter;
        private readonly Func<int?> m_goldGetter;
        private readonly IDialogFactory m_dialogFactory;
        private readonly IMouseStateProvider m_mouseStateProvider;
        private readonly TextRectangleRenderer m_textRenderer;

        internal FoodGold(
            FoodGoldRenderer foodGoldRenderer,
            Rectangle position,
            Func<int?> foodGetter,
            Func<int?> goldGetter,
            IDialogFactory dialogFactory,
            IMouseStateProvider mouseStateProvider,
            TextRectangleRenderer textRenderer)
        {
            m_foodGoldRenderer = foodGoldRenderer;
            m_position = position;
            m_foodGetter = foodGetter;
            m_goldGetter = goldGetter;
            m_dialogFactory = dialogFactory;
            m_mouseStateProvider = mouseStateProvider;
            m_textRenderer = textRenderer;
        }

        /// <summary>
        /// Both getters are invoked on every render. The lambda carries this frame's transformation
        /// and input state through to the hover check.
        /// </summary>
        void IRenderable.Render(Matrix transformation, bool suppressInput, IFrameContext frameContext)
        {
            m_foodGoldRenderer.Render(
                m_position,
                m_goldGetter(),
                m_foodGetter(),
                (fi, gi) => PostRender(transformation, suppressInput, frameContext, fi, gi)
            );
        }

        /// <summary>
        /// Places a 250×150 dark dialog so that its bottom-right corner sits at the centre of the
        /// hovered icon. For an icon at (100,200,40,40): left = 100+20-250 = -130 and top =
        /// 200-150+20 = 70. The text is then wrapped inside the dialog with a 15-pixel margin on
        /// every side.
        /// </summary>
        private void MakePopoutAndRender(Matrix transformation, bool suppressInput, IFrameContext frameContext, Rectangle hoveredPosition, string text)
        {
            int width = 250;
            int height = 150;
            int left = hoveredPosition.Left + (int)(0.5 * hoveredPosition.Width);
            left -= width;
            var popoutPosition = new Rectangle(left, hoveredPosition.Top - height + (int)(0.5 * hoveredPosition.Height), width, height);
            IRenderable dialog = m_dialogFactory.Create(DialogStyle.Dark, popoutPosition);
            dialog.Render(transformation, suppressInput, frameContext);
            int smallSize = 15;
            var textPosition = new Rectangle(popoutPosition.Left + smallSize, popoutPosition.Top + smallSize, popoutPosition.Width - 2 * smallSize, popoutPosition.Height - 2 * smallSize);
            m_textRenderer.Render(textPosition, text, Color.White, Size.Small);
        }

        /// <summary>
        /// The icon rectangles are nullable, so an icon the renderer did not report cannot trigger
        /// a tooltip. Both tooltips can be queued in the same frame if both rectangles contain the
        /// mouse.
        /// </summary>
        private void PostRender(Matrix transformation, bool suppressInput, IFrameContext frameContext, Rectangle? foodIconPosition, Rectangle? goldIconPosition)
        {
            // When input is suppressed, no hover detection takes place at all.
            if (suppressInput)
                return;

            MouseState mouseState;
            if (!m_mouseStateProvider.TryGetState(out mouseState))
                return;

            if (foodIconPosition.HasValue && mouseState.IsInside(foodIconPosition.Value, transformation))
            {
                Action renderAction = () => MakePopoutAndRender(transformation, suppressInput, frameContext, foodIconPosition.Value, "Food is consumed as the caravan travels between kingdoms");
                // The tooltip is queued as a non-priority action so that it draws after the main
                // pass rather than underneath later renderables.
                frameContext.AddPostRenderAction(renderAction, isPriority: false);
            }
            if (goldIconPosition.HasValue && mouseState.IsInside(goldIconPosition.Value, transformation))
            {
                Action renderAction = () => MakePopoutAndRender(transformation, suppressInput, frameContext, goldIconPosition.Value, "Gold is the currency of the realm, and it is used to purchase goods and food");
                frameContext.AddPostRenderAction(renderAction, isPriority: false);
            }
        }
    }
}
