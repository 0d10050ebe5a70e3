/*
 * Builds a mouse-state provider whose source delegate calls Mouse.GetState afresh on every
 * invocation, passing the frame context factory and active-window check through unchanged.
 */
using System;
using Microsoft.Xna.Framework.Input;
using BRITEVEX.GOTK.GUI.FrameContexts;

namespace BRITEVEX.GOTK.GUI.Input
{
    internal static class MouseStateProviderFactory
    {
        internal static IMouseStateProvider Create(
            IFrameContextFactory frameContextFactory,
            Func<bool> isActiveGetter)
        {
            return new MouseStateProvider(
                () => Mouse.GetState(),
                frameContextFactory,
                isActiveGetter);
        }
    }
}
