/*
 * Collects the actions to run after one frame has rendered, tagged with that frame's count.
 * Rendering code queues each action through IFrameContext as either normal or priority. Whoever
 * holds IFullFrameContext then runs them all in one pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRITEVEX.GOTK.GUI.FrameContexts
{
    internal sealed class FrameContext : IFullFrameContext, IFrameContext
    {
        private readonly List<Action> m_postRenderActions;
        private readonly List<Action> m_priorityPostRenderActions;
        private readonly long m_count;

        /// <summary>
        /// Constructs a new FrameContext.
        /// </summary>
        /// <param name="count">The current frame count.</param>
        internal FrameContext(long count)
        {
            m_postRenderActions = new List<Action>();
            m_priorityPostRenderActions = new List<Action>();
            m_count = count;
        }

        /// <see cref="IFrameContext.AddPostRenderAction(Action, bool)"/>
        void IFrameContext.AddPostRenderAction(Action action, bool isPriority)
        {
            // A priority action goes only into the priority list, and the return keeps it out of
            // the normal list.
            if (isPriority)
            {
                m_priorityPostRenderActions.Add(action);
                return;
            }

            m_postRenderActions.Add(action);
        }

        /// <see cref="IFullFrameContext.PerformPostRenderActions"/>
        void IFullFrameContext.PerformPostRenderActions()
        {
            // Normal actions run first, in the order they were added, and priority actions run
            // after them, so a priority action always runs last. The lists are read while the loop
            // runs, so an action must not queue further actions on this context during this call.
            foreach (Action action in m_postRenderActions.Concat(m_priorityPostRenderActions))
            {
                action.Invoke();
            }
        }

        /// <see cref="IFrameContext.FrameCount"/>
        long IFrameContext.FrameCount
        {
            get
            {
                return m_count;
            }
        }
    }
}
