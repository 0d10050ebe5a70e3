using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using BRITEVEX.GOTK.GUI.Configuration;
using BRITEVEX.GOTK.GUI.FrameContexts;
using BRITEVEX.GOTK.GUI.Utilities;

namespace BRITEVEX.GOTK.GUI.Input
{
    internal sealed class MouseStateProvider : IMouseStateProvider
    {
        /// <summary>
        /// Counts distinct state changes, not frames; older transitions are dropped once 30 are
        /// stored.
        /// </summary>
        private const int STACK_SIZE = 30;
        private readonly Func<MouseState> m_stateGetter;
        private readonly BoundedStack<Tuple<MouseState, long>> m_stateHistory;
        private readonly IFrameContextFactory m_frameContextFactory;
        private readonly IEqualityComparer<MouseState> m_comparer;
        private readonly Func<bool> m_isActiveGetter;

        internal MouseStateProvider(
            Func<MouseState> stateGetter,
            IFrameContextFactory frameContextFactory,
            Func<bool> isActiveGetter)
        {
            m_stateGetter = stateGetter;
            m_frameContextFactory = frameContextFactory;
            m_isActiveGetter = isActiveGetter;
            m_comparer = new MouseStateEqualityComparer();
            m_stateHistory = new BoundedStack<Tuple<MouseState, long>>(STACK_SIZE);
        }

        bool IMouseStateProvider.TryGetState(out MouseState state)
        {
            // Doesn't interact with anything outside the game
            if (!m_isActiveGetter())
            {
                // Clearing on every inactive frame means no click can be completed from presses
                // made before the window lost focus.
                m_stateHistory.Clear();
                state = default(MouseState);
                return false;
            }

            var newState = m_stateGetter();

            var point = new Point(newState.X, newState.Y);

            // Doesn't interact with anything when outside the screen
            if (!Screen.Bounds.Contains(point))
            {
                m_stateHistory.Clear();
                state = default(MouseState);
                return false;
            }

            // which frame is this?
            var frameCount = m_frameContextFactory.Create().FrameCount;

            // An empty history means tracking just (re)started: after losing focus, leaving the
            // screen or a cleared history.
            if (m_stateHistory.Count == 0)
            {
                // This is the first detection of this state since it's never been queried before
                // However the button might have been pressed down way before the program was started
                // (i.e. even before slowly starting to query every frame)
                // so we may lose a couple of mouse-downs but that's a minor thing where we don't lose any mouse-up's
                m_stateHistory.Push(new Tuple<MouseState, long>(newState, frameCount));
                state = newState;
                return true;
            }

            var previous = m_stateHistory.Peek();
            // Many elements query the same frame; without this, only the first caller would see a
            // change and the history would differ between callers.
            if (frameCount == previous.Item2)
            {
                // the results of this frame have already been calculated, use that value again
                state = previous.Item1;
                return true;
            }

            // Only changed states are pushed, so the bounded history of 30 holds transitions
            // rather than frames and older presses survive idle frames.
            if (m_comparer.Equals(newState, previous.Item1))
            {
                // No changes
                state = previous.Item1;
                return true;
            }

            // Changed, record the new state
            m_stateHistory.Push(new Tuple<MouseState, long>(newState, frameCount));
            state = newState;
            return true;
        }

        bool IMouseStateProvider.HasClickedAndIsHoldingButtonInside(Rectangle position, Matrix transformation)
        {
            var me = (IMouseStateProvider)this;

            if (!me.TryGetState(out var state))
            {
                return false;
            }

            if (state.LeftButton == ButtonState.Released)
            {
                // return false if the mouse button is not held down right now
                return false;
            }

            if (!state.IsInside(position, transformation))
            {
                // if the position of the mouse was not inside of the rectangle, not being inside and holding it is false
                return false;
            }

            // True only if the press began from a released state inside: scanning newest to oldest
            // past the current entry, every state stays inside and a released one is reached
            // before any state outside.
            return Helper_WasPreviouslyReleasedInside(position, transformation);
        }

        bool IMouseStateProvider.HasFinishedClickingInside(Rectangle position, Matrix transformation, bool clearHistoryAfterSuccess)
        {
            var me = (IMouseStateProvider)this;

            // A click finishes only on a frame where the button is up and the cursor is inside.
            if (!me.TryGetState(out var state) || state.LeftButton == ButtonState.Pressed || !MouseStateExtensions.IsInside(state, position, transformation))
            {
                return false;
            }

            var hasPreviouslyHeldButtonDownInside_AndWasReleasedBeforeThatInside
                = Helper_HasPreviouslyHeldButtonDownInside_AndWasReleasedBeforeThatInside(position, transformation);
            if (hasPreviouslyHeldButtonDownInside_AndWasReleasedBeforeThatInside && clearHistoryAfterSuccess)
            {
                // Clearing makes the finished click be consumed once, so an element drawn later in
                // the same frame or the next frame cannot fire for the same release.
                me.ClearHistory();
            }

            return hasPreviouslyHeldButtonDownInside_AndWasReleasedBeforeThatInside;
        }

        void IMouseStateProvider.ClearHistory()
        {
            m_stateHistory.Clear();
        }

        /// <summary>
        /// Walks the history newest to oldest after skipping the current entry, which is the
        /// release; a click counts only if one or more pressed states inside are followed by a
        /// released state inside, with no state outside in between.
        /// </summary>
        private bool Helper_HasPreviouslyHeldButtonDownInside_AndWasReleasedBeforeThatInside(Rectangle position, Matrix transformation)
        {
            // iterate *all but first* and see if they are inside
            var history = m_stateHistory
                .Skip(1)
                .Select(x => x.Item1);

            // Yikes m'lord, this is pretty verbose...
            // but if you can simplify it while ensuring it's 100% correct, go for it

            bool checkedWhileLeftButtonReleased = false, checkedWhileLeftButtonHeldDown = false;

            foreach (var state in history)
            {
                // the item must be inside, until we break
                if (state.IsInside(position, transformation))
                {
                    // we need to know the transition of button states
                    if (state.LeftButton == ButtonState.Pressed)
                    {
                        // the item is inside, and it has the held mouse button (inside)
                        checkedWhileLeftButtonHeldDown = true;
                        continue;
                    }

                    // the item is inside, and it's in released mouse
                    checkedWhileLeftButtonReleased = true;

                    // all is fine, no need to check anything else. just stop here.
                    break;
                }

                // A state outside the element ends the scan, so a press that started elsewhere and
                // was dragged in never counts as a click here.
                break;
            }

            var pressedThenReleasedInside = checkedWhileLeftButtonReleased && checkedWhileLeftButtonHeldDown;

            return pressedThenReleasedInside;
        }

        private bool Helper_WasPreviouslyReleasedInside(Rectangle position, Matrix transformation)
        {
            // iterate *all but first* and see if they are inside
            var history = m_stateHistory
                .Skip(1)
                .Select(x => x.Item1);

            bool checkedWhileLeftButtonReleased = false;

            foreach (var state in history)
            {
                // the item must be inside, until we break
                if (state.IsInside(position, transformation))
                {
                    // we need to know the transition of button states
                    if (state.LeftButton == ButtonState.Pressed)
                    {
                        // the item is inside, but it has the held mouse button
                        continue;
                    }

                    // the item is inside, but it's in released mouse
                    checkedWhileLeftButtonReleased = true;

                    // all is fine, no need to check anything else. just stop here.
                    break;
                }

                break;
            }

            return checkedWhileLeftButtonReleased;
        }
    }
}
