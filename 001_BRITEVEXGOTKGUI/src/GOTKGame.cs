/*
 * Sets up a fixed-size window, builds the shared services in LoadContent and hands each frame to
 * the controller manager inside Draw. One frame context factory is shared by the mouse state
 * provider and the controller manager. Draw advances it before running the controller, so
 * everything in a frame sees the same frame count. The manager returns the controller to run in
 * the next frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using BRITEVEX.GOTK.GUI.AudioResources;
using BRITEVEX.GOTK.GUI.Configuration;
using BRITEVEX.GOTK.GUI.Controllers;
using BRITEVEX.GOTK.GUI.FrameContexts;
using BRITEVEX.GOTK.GUI.Input;
using BRITEVEX.GOTK.GUI.MusicPlayback;
using BRITEVEX.GOTK.GUI.SoundEffectsPlayback;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;
using BRITEVEX.GOTK.GUI.Utilities;

namespace BRITEVEX.GOTK.GUI
{
    /// <summary>
    /// The game: loads the content, starts the music and runs the current controller each frame.
    /// </summary>
    internal sealed class GOTKGame : Game
    {
        /// <summary>
        /// Created with the game, so the same instance exists before LoadContent passes it to both
        /// the mouse provider and the manager.
        /// </summary>
        private readonly FrameContextFactory m_frameContextFactory = new FrameContextFactory();
        private IGOTKSpriteBatch m_spriteBatch;
        private AllTextures m_textures;
        private IMusicPlayer m_musicPlayer;
        private IControllerManager m_controllerManager;
        /// <summary>
        /// Starts as the null controller; each ExecuteAndReturn call decides what replaces it.
        /// </summary>
        private IController m_current = NullController.Instance;

        internal GOTKGame()
        {
            // The graphics device manager attaches itself to the game when constructed, so no
            // reference is kept.
            new GraphicsDeviceManager(this)
            {
                PreferredBackBufferWidth = Screen.WINDOW_WIDTH,
                PreferredBackBufferHeight = Screen.WINDOW_HEIGHT
            };
            Window.AllowUserResizing = false;
            Content.RootDirectory = "Content";
            IsMouseVisible = false;
        }

        protected override void LoadContent()
        {
            m_spriteBatch = GOTKSpriteBatchFactory.Create(GraphicsDevice);
            m_textures = new AllTextures(Content);
            // The lambda reads IsActive each time it is invoked, not once here.
            var mouseStateProvider = MouseStateProviderFactory.Create(m_frameContextFactory, () => IsActive);
            var soundPlayer = new SoundPlayer(new Effects(Content));
            m_musicPlayer = new MusicPlayer(new Songs(Content).AllGetter);
            m_musicPlayer.Play();
            m_controllerManager = new ControllerManager(m_frameContextFactory, Content, m_spriteBatch, m_textures, mouseStateProvider, Exit, soundPlayer);
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);
            // Advancing before ExecuteAndReturn gives every context created during this frame the
            // new count.
            m_frameContextFactory.Advance();
            m_current = m_controllerManager.ExecuteAndReturn(m_current);

            // Nothing else draws the cursor.
            var mouse = Mouse.GetState();
            // Drawn after the controller has run, so the hand sits on top of whatever it drew.
            m_spriteBatch.Begin(MatrixUtilities.ZeroTranslation);
            m_spriteBatch.Draw(m_textures.Mouse.Hand, new Rectangle(mouse.X, mouse.Y, m_textures.Mouse.Hand.Width, m_textures.Mouse.Hand.Height), Color.White);
            m_spriteBatch.End();

            base.Draw(gameTime);
        }

        protected override void Dispose(bool disposing)
        {
            // The music worker loops until it is disposed; without this the process never ends.
            if (disposing)
            {
                m_musicPlayer?.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
