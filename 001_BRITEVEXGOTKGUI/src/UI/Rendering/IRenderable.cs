/*
 * Declares drawing under a transformation, with a flag to ignore input, given the current frame
 * context.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.GUI.FrameContexts;

namespace BRITEVEX.GOTK.GUI.UI.Rendering
{
    internal interface IRenderable
    {
        void Render(Matrix transformation, bool suppressInput, IFrameContext frameContext);
    }
}
