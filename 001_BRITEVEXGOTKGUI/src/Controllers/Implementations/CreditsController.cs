namespace BRITEVEX.GOTK.GUI.Controllers.Implementations
{
    using System;
    using Microsoft.Xna.Framework.Content;
    using BRITEVEX.GOTK.GUI.FrameContexts;
    using BRITEVEX.GOTK.GUI.Input;
    using BRITEVEX.GOTK.GUI.SoundEffectsPlayback;
    using BRITEVEX.GOTK.GUI.Textures;
    using BRITEVEX.GOTK.GUI.UI.SpriteBatches;
    using BRITEVEX.GOTK.GUI.Views;

    /// <summary>
    /// A controller which represents the credits scene.
    /// </summary>
    internal sealed class CreditsController : IController
    {
        #region Fields

        /// <summary>
        /// The frame context factory.
        /// </summary>
        private readonly IFrameContextFactory m_frameContextFactory;

        /// <summary>
        /// The content manager.
        /// </summary>
        private readonly ContentManager m_content;

        /// <summary>
        /// The sprite batch to be used for rendering.
        /// </summary>
        private readonly IGOTKSpriteBatch m_spriteBatch;

        /// <summary>
        /// The underlying textures.
        /// </summary>
        private readonly AllTextures m_textures;

        /// <summary>
        /// The mouse state provider.
        /// </summary>
        private readonly IMouseStateProvider m_mouseStateProvider;

        /// <summary>
        /// The sound player.
        /// </summary>
        private readonly ISoundPlayer m_soundPlayer;

        /// <summary>
        /// The credits view.
        /// </summary>
        private readonly IView m_creditsView;

        /// <summary>
        /// Indicates whether or not the user has requested an exit.
        /// </summary>
        private bool m_exit;

        #endregion

        #region Methods

        /// <summary>
        /// Creates a new CreditsController object.
        /// </summary>
        /// <param name="frameContextFactory">The frame context factory.</param>
        /// <param name="content">The content manager to use for loading resources.</param>
        /// <param name="spriteBatch">The sprite batch to use for rendering sprites.</param>
        /// <param name="textures">The textures to be displayed on the screen.</param>
        /// <param name="mouseStateProvider">The mouse state provider to use.</param>
        /// <param name="soundPlayer">The sound player to use.</param>
        internal CreditsController(
            IFrameContextFactory frameContextFactory,
            ContentManager content,
            IGOTKSpriteBatch spriteBatch,
            AllTextures textures,
            IMouseStateProvider mouseStateProvider,
            ISoundPlayer soundPlayer)
        {
            m_frameContextFactory = frameContextFactory;
            m_content = content;
            m_spriteBatch = spriteBatch;
            m_textures = textures;
            m_mouseStateProvider = mouseStateProvider;
            m_soundPlayer = soundPlayer;

            // The view only signals exit through this callback; the flag it sets is read in Frame,
            // so the controller completes on the frame the view requests it.
            m_creditsView =
                new CreditsView(
                    content,
                    spriteBatch,
                    textures,
                    mouseStateProvider,
                    frameContextFactory,
                    () => m_exit = true,
                    soundPlayer);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the type of this controller.
        /// </summary>
        ControllerType IController.Type
        {
            get
            {
                return ControllerType.Credits;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Progresses a frame.
        /// </summary>
        /// <returns>
        /// The result of the controller for this frame.
        /// </returns>
        ControllerFrameResult IController.Frame()
        {
            // Render before checking the flag: a click handled during this render ends the scene
            // on the same frame rather than the next.
            m_creditsView.Render(false, false);
            // Once set, m_exit is never cleared, so every later call also reports Completed.
            if (m_exit)
            {
                return ControllerFrameResult.Completed;
            }

            return ControllerFrameResult.Continue;
        }

        #endregion
    }
}
