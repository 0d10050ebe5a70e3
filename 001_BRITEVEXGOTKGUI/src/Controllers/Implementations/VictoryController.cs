/*
 * Runs the victory screen as a controller: each frame it renders a VictoryView and reports whether
 * the screen is finished. The view is given a callback that sets the m_exit flag. That flag is the
 * only state shared between the view and the controller. Once the flag is set during a render,
 * that same Frame call returns Completed, and every later call does too, because nothing here
 * clears it.
 */
using Microsoft.Xna.Framework.Content;
using BRITEVEX.GOTK.GUI.FrameContexts;
using BRITEVEX.GOTK.GUI.Input;
using BRITEVEX.GOTK.GUI.SoundEffectsPlayback;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;
using BRITEVEX.GOTK.GUI.Views;

namespace BRITEVEX.GOTK.GUI.Controllers.Implementations
{
    internal sealed class VictoryController : IController
    {
        private readonly IFrameContextFactory m_frameContextFactory;
        private readonly ContentManager m_content;
        private readonly IGOTKSpriteBatch m_spriteBatch;
        private readonly AllTextures m_textures;
        private readonly IMouseStateProvider m_mouseStateProvider;
        private readonly ISoundPlayer m_soundPlayer;
        private readonly IView m_victoryView;
        /// <summary>
        /// Set only by the callback handed to the view; it starts false and is never reset here.
        /// </summary>
        private bool m_exit;

        internal VictoryController(IFrameContextFactory frameContextFactory, ContentManager content, IGOTKSpriteBatch spriteBatch, AllTextures textures, IMouseStateProvider mouseStateProvider, ISoundPlayer soundPlayer)
        {
            m_frameContextFactory = frameContextFactory;
            m_content = content;
            m_spriteBatch = spriteBatch;
            m_textures = textures;
            m_mouseStateProvider = mouseStateProvider;
            m_soundPlayer = soundPlayer;
            // The lambda captures this instance, so the view can end the screen from inside its
            // own rendering.
            m_victoryView = new VictoryView(content, spriteBatch, textures, mouseStateProvider, frameContextFactory, () => m_exit = true, soundPlayer);
        }

        ControllerType IController.Type
        {
            get { return ControllerType.Victory; }
        }
        
        ControllerFrameResult IController.Frame()
        {
            // Rendering comes before the flag check, so an exit triggered during this render ends
            // the screen in this same frame rather than the next one.
            m_victoryView.Render(false, false);
            if (m_exit)
            {
                return ControllerFrameResult.Completed;
            }
            return ControllerFrameResult.Continue;
        }
    }
}
