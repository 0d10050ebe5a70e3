/*
 * Turns the screen edges into scroll zones. Each frame it draws four arrow indicators. When input
 * is not suppressed, it also moves the view by a fixed step for each direction whose edge zone
 * contains the mouse. The zones are fixed rectangles spanning 0 to 1000 across and 0 to 800 down,
 * and they are tested using the transformation passed in. Scrolling goes through the shared
 * transformation provider, so the movement builds up frame by frame while the mouse stays in a
 * zone.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using BRITEVEX.GOTK.GUI.FrameContexts;
using BRITEVEX.GOTK.GUI.Input;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;
using BRITEVEX.GOTK.GUI.UI.Transformation;
using BRITEVEX.GOTK.GUI.Configuration;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Scrolling
{
    internal sealed class ScrollingOverlay : IRenderable
    {
        /// <summary>
        /// Pixels moved per frame in each triggered direction; a corner zone applies this on both
        /// axes.
        /// </summary>
        private const float SCROLL_INCREMENT = 7f;
        /// <summary>
        /// Depth of the edge band; DrawArrows also uses it as the arrows' thickness.
        /// </summary>
        private const int OVERLAY_THICKNESS = 50;

        private readonly ScrollingOverlayRenderer m_scrollingOverlayRenderer;
        private readonly IMouseStateProvider m_mouseStateProvider;
        private readonly ITransformationProvider m_transformationProvider;

        internal ScrollingOverlay(ScrollingOverlayRenderer scrollingOverlayRenderer, IMouseStateProvider mouseStateProvider, ITransformationProvider transformationProvider)
        {
            m_scrollingOverlayRenderer = scrollingOverlayRenderer;
            m_mouseStateProvider = mouseStateProvider;
            m_transformationProvider = transformationProvider;
        }

        void IRenderable.Render(Matrix transformation, bool suppressInput, IFrameContext frameContext)
        {
            // The twelve zones tile the edge band; each corner is covered by two zones, one along
            // each edge, so a corner scrolls on both axes at once.
            var westRect = new Rectangle(0, 200, OVERLAY_THICKNESS, 400);
            var northWestRect = new Rectangle(0, 0, 250, OVERLAY_THICKNESS);
            var topLeftRect = new Rectangle(0, 0, OVERLAY_THICKNESS, 200);
            var northRect = new Rectangle(250, 0, 500, OVERLAY_THICKNESS);
            var northEastRect = new Rectangle(750, 0, 250, OVERLAY_THICKNESS);
            var topRightRect = new Rectangle(950, 0, OVERLAY_THICKNESS, 200);
            var eastRect = new Rectangle(950, 200, OVERLAY_THICKNESS, 400);
            // The south zones start at y 750 and the east zones at x 950, so with a 50-pixel
            // thickness the bands end at 800 and 1000.
            var southEastRect = new Rectangle(750, 750, 250, OVERLAY_THICKNESS);
            var bottomRightRect = new Rectangle(950, 600, OVERLAY_THICKNESS, 200);
            var southRect = new Rectangle(250, 750, 500, OVERLAY_THICKNESS);
            var southWestRect = new Rectangle(0, 750, 250, OVERLAY_THICKNESS);
            var bottomLeftRect = new Rectangle(0, 600, OVERLAY_THICKNESS, 200);

            // The arrows are drawn even when input is suppressed; only the scrolling is skipped.
            DrawArrows();

            if (suppressInput)
            {
                return;
            }
            MouseState mouseState;
            // If no mouse state is available this frame, nothing scrolls.
            if (m_mouseStateProvider.TryGetState(out mouseState))
            {
                // North zones scroll by +y, south by -y, west by +x and east by -x. The four
                // checks are independent, so a corner zone such as northWestRect triggers both the
                // north and west calls in the same frame, giving +7 on each axis.
                if (mouseState.IsInsideAny(transformation, northEastRect, topRightRect, northRect, northWestRect, topLeftRect))
                {
                    m_transformationProvider.ScrollBy(0, SCROLL_INCREMENT, false);
                }
                if (mouseState.IsInsideAny(transformation, southRect, southEastRect, bottomRightRect, southWestRect, bottomLeftRect))
                {
                    m_transformationProvider.ScrollBy(0, -SCROLL_INCREMENT, false);
                }
                if (mouseState.IsInsideAny(transformation, northWestRect, topLeftRect, westRect, southWestRect, bottomLeftRect))
                {
                    m_transformationProvider.ScrollBy(SCROLL_INCREMENT, 0, false);
                }
                if (mouseState.IsInsideAny(transformation, northEastRect, topRightRect, eastRect, southEastRect, bottomRightRect))
                {
                    m_transformationProvider.ScrollBy(-SCROLL_INCREMENT, 0, false);
                }
            }
        }

        /// <summary>
        /// The arrows are centred at x 500 and y 400 and placed against the window edges using the
        /// Screen constants. The 80 by 50 north arrow starts at x 460. The side arrows swap width
        /// and height, so they are 50 wide and 80 tall, starting at y 360.
        /// </summary>
        private void DrawArrows()
        {
            var arrowWidth = 80;
            var arrowHeight = OVERLAY_THICKNESS;

            var northArrowRect = new Rectangle(500 - arrowWidth / 2, 0, arrowWidth, arrowHeight);
            m_scrollingOverlayRenderer.Render(northArrowRect, ScrollingDirection.North);
            var southArrowRect = new Rectangle(500 - arrowWidth / 2, Screen.WINDOW_HEIGHT - arrowHeight, arrowWidth, arrowHeight);
            m_scrollingOverlayRenderer.Render(southArrowRect, ScrollingDirection.South);
            var westArrowRect = new Rectangle(0, 400 - arrowWidth / 2, arrowHeight, arrowWidth);
            m_scrollingOverlayRenderer.Render(westArrowRect, ScrollingDirection.West);
            var eastArrowRect = new Rectangle(Screen.WINDOW_WIDTH - arrowHeight, 400 - arrowWidth / 2, arrowHeight, arrowWidth);
            m_scrollingOverlayRenderer.Render(eastArrowRect, ScrollingDirection.East);
        }
    }
}
