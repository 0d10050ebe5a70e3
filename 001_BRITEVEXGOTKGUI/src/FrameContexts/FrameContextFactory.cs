namespace BRITEVEX.GOTK.GUI.FrameContexts
{
    /// <summary>
    /// Hands out frame contexts for the current frame; the count goes up once a frame, however
    /// often contexts are asked for within it.
    /// </summary>
    internal sealed class FrameContextFactory : IFrameContextFactory
    {
        private long m_count;

        /// <summary>
        /// Moves on to the next frame.
        /// </summary>
        internal void Advance()
        {
            m_count++;
        }

        IFullFrameContext IFrameContextFactory.Create()
        {
            return new FrameContext(m_count);
        }
    }
}
