using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.GUI.FrameContexts;

namespace BRITEVEX.GOTK.GUI.UI.Rendering
{
    /// <summary>
    /// A renderable that draws nothing, for empty slots.
    /// </summary>
    internal sealed class NullRenderable : IRenderable
    {
        private NullRenderable()
        {
        }

        void IRenderable.Render(Matrix transformation, bool suppressInput, IFrameContext frameContext)
        {
        }

        /// <summary>
        /// Shared single instance; the private constructor keeps others from creating more.
        /// </summary>
        internal static IRenderable Instance = new NullRenderable();
    }
}
