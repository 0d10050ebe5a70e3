namespace BRITEVEX.GOTK.GUI.Controllers
{
    /// <summary>
    /// What a controller reports after a frame: whether it has completed and, if so, which
    /// controller comes next.
    /// </summary>
    internal sealed class ControllerFrameResult
    {
        /// <summary>
        /// The controller goes on to the next frame.
        /// </summary>
        internal static readonly ControllerFrameResult Continue = new ControllerFrameResult(false, ControllerType.Null);

        /// <summary>
        /// The controller has completed and the menu comes next.
        /// </summary>
        internal static readonly ControllerFrameResult Completed = new ControllerFrameResult(true, ControllerType.Menu);

        private readonly bool m_hasCompleted;
        private readonly ControllerType m_nextType;

        private ControllerFrameResult(bool hasCompleted, ControllerType nextType)
        {
            m_hasCompleted = hasCompleted;
            m_nextType = nextType;
        }

        /// <summary>
        /// The controller has completed and the given controller comes next.
        /// </summary>
        internal static ControllerFrameResult CompletedAndThenTransitionTo(ControllerType nextType)
        {
            return new ControllerFrameResult(true, nextType);
        }

        internal bool HasCompleted
        {
            get
            {
                return m_hasCompleted;
            }
        }

        internal ControllerType NextType
        {
            get
            {
                return m_nextType;
            }
        }
    }
}
