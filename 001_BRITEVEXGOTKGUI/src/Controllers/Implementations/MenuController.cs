using Microsoft.Xna.Framework.Content;
using BRITEVEX.GOTK.GUI.FrameContexts;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;
using BRITEVEX.GOTK.GUI.Input;
using BRITEVEX.GOTK.GUI.Views;
using BRITEVEX.GOTK.GUI.SoundEffectsPlayback;
using System;

namespace BRITEVEX.GOTK.GUI.Controllers.Implementations
{
    /// <summary>
    /// A controller that handles the menu.
    /// </summary>
    internal sealed class MenuController : IController
    {
        private readonly IFrameContextFactory m_frameContextFactory;
        private readonly ContentManager m_content;
        private readonly IGOTKSpriteBatch m_spriteBatch;
        private readonly AllTextures m_textures;
        private readonly IMouseStateProvider m_mouseStateProvider;
        private readonly ISoundPlayer m_soundPlayer;
        private readonly IView m_menuView;
        /// <summary>
        /// These flags are set by the view's callbacks and are never cleared, so once either is set
        /// every later frame returns the same transition.
        /// </summary>
        private bool m_clickedStart;
        private bool m_clickedCredits;

        /// <summary>
        /// Constructs a new MenuController instance.
        /// </summary>
        /// <param name="frameContextFactory">A factory to create a frame context each frame.</param>
        /// <param name="content">A content manager.</param>
        /// <param name="spriteBatch">A sprite batch instance.</param>
        /// <param name="textures">All textures.</param>
        /// <param name="mouseStateProvider">A provider for the current and last mouse states.</param>
        /// <param name="exitGame">An action to exit the game.</param>
        /// <param name="soundPlayer">The sound sfx player.</param>
        internal MenuController(
            IFrameContextFactory frameContextFactory, 
            ContentManager content, 
            IGOTKSpriteBatch spriteBatch,
            AllTextures textures,
            IMouseStateProvider mouseStateProvider,
            Action exitGame,
            ISoundPlayer soundPlayer)
        {
            m_frameContextFactory = frameContextFactory;
            m_content = content;
            m_spriteBatch = spriteBatch;
            m_textures = textures;
            m_mouseStateProvider = mouseStateProvider;
            m_soundPlayer = soundPlayer;
            // The view receives callbacks that only set flags; Frame reads them after rendering,
            // so a click takes effect in the same frame it is handled.
            m_menuView = new MenuView(content, spriteBatch, textures, mouseStateProvider, frameContextFactory, () => m_clickedStart = true, () => m_clickedCredits = true, exitGame, soundPlayer);
        }

        /// <see cref="IController.Type"/>
        ControllerType IController.Type
        {
            get
            {
                return ControllerType.Menu;
            }
        }

        /// <see cref="IController.Frame"/>
        ControllerFrameResult IController.Frame()
        {
            // Rendering comes first because the click callbacks run during Render, and the flag
            // checks below depend on them.
            this.m_menuView.Render(false, false);

            // If start and credits are both clicked in the same frame, start wins and the next
            // controller is Hints.
            if (m_clickedStart)
            {
                return ControllerFrameResult.CompletedAndThenTransitionTo(ControllerType.Hints);
            }

            if (m_clickedCredits)
            {
                return ControllerFrameResult.CompletedAndThenTransitionTo(ControllerType.Credits);
            }

            // Continue keeps the menu active for another frame.
            return ControllerFrameResult.Continue;
        }
    }
}
