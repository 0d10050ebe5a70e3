/*
 * Gives renderers the frame count and a way to queue actions to run after rendering; the factory
 * yields a full context whose owner runs that queue.
 */
using System;

namespace BRITEVEX.GOTK.GUI.FrameContexts
{
    internal interface IFrameContext
    {
        long FrameCount { get; }

        void AddPostRenderAction(Action action, bool isPriority = false);
    }

    internal interface IFrameContextFactory
    {
        IFullFrameContext Create();
    }

    internal interface IFullFrameContext : IFrameContext
    {
        void PerformPostRenderActions();
    }
}
