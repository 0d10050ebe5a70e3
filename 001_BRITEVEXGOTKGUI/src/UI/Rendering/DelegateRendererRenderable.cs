/*
 * Wraps a parameterless delegate as a renderable; each Render call runs it and ignores the
 * transformation, the input suppression flag and the frame context.
 */
namespace BRITEVEX.GOTK.GUI.UI.Rendering
{
    using System;
    using BRITEVEX.GOTK.GUI.FrameContexts;
    using Microsoft.Xna.Framework;

    internal sealed class DelegateRendererRenderable :
        IRenderable
    {
        private readonly Action m_render;

        internal DelegateRendererRenderable(Action render)
        {
            this.m_render = render;
        }

        void IRenderable.Render(Matrix transformation, bool suppressInput, IFrameContext frameContext)
        {
            this.m_render();
        }
    }
}
