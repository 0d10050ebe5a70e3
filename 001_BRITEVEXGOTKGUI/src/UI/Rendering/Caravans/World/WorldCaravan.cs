/*
 * Draws a caravan travelling on the world map and turns mouse input on it into a click callback.
 * Each Render works out a square box from the caravan's travel location and draws the caravan
 * there with its orientation. Unless input is suppressed, it then draws a bounding box while the
 * pointer hovers and calls the click action once a full press and release has finished inside the
 * box.
 */
using System;
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.GUI.CoreExtensions.Caravans;
using BRITEVEX.GOTK.GUI.FrameContexts;
using BRITEVEX.GOTK.GUI.Input;
using BRITEVEX.GOTK.GUI.UI.Bounding;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.World
{
    internal sealed class WorldCaravan : IRenderable
    {
        private readonly IFreeRangeCaravan m_caravan;
        private readonly TravellingCaravanRenderer m_travellingCaravanRenderer;
        private readonly IBoundingBoxProvider m_boundingBoxProvider;
        private readonly IMouseStateProvider m_mouseStateProvider;
        private readonly Action m_onClick;

        internal WorldCaravan(
            IFreeRangeCaravan caravan,
            TravellingCaravanRenderer travellingCaravanRenderer,
            IBoundingBoxProvider boundingBoxProvider,
            IMouseStateProvider mouseStateProvider,
            Action onClick)
        {
            m_caravan = caravan;
            m_travellingCaravanRenderer = travellingCaravanRenderer;
            m_boundingBoxProvider = boundingBoxProvider;
            m_mouseStateProvider = mouseStateProvider;
            m_onClick = onClick;
        }


        void IRenderable.Render(Matrix transformation, bool suppressInput, IFrameContext frameContext)
        {
            // Side length in pixels of the square the caravan is drawn in.
            var height = 70;
            var widthHeight = height;

            // effect compensation when moving
            var compensateOrientation = (int)(height * 0.86);
            var orientationOffset = (int)(-height * 0.1);

            // With height 70 the offsets are (int)60.2 = 60 to the right and (int)-7.0 = -7. So a
            // caravan at (100, 200) is drawn in the 70x70 box at (160, 193).
            var position = new Rectangle(m_caravan.TravellingLocation.X + compensateOrientation, m_caravan.TravellingLocation.Y + orientationOffset, widthHeight, widthHeight);

            m_travellingCaravanRenderer.Render(position, m_caravan.Orientation);

            // The caravan is drawn even when input is suppressed; only hover and click handling
            // are skipped.
            if (suppressInput)
            {
                return;
            }

            if (!m_mouseStateProvider.TryGetState(out var state))
            {
                return;
            }

            if (state.IsInside(position, transformation))
            {
                m_boundingBoxProvider.Draw(position, transformation);
            }

            // Passing true clears the mouse history after a detected click, so the same press and
            // release is not reported again on a later frame.
            if (m_mouseStateProvider.HasFinishedClickingInside(position, transformation, true))
            {
                m_onClick();
            }
        }
    }
}
