/*
 * Runs the hints screen. The constructor builds an economy and one visible kingdom inside a 1000
 * by 1000 area, then gives them to a HintsView together with the drawing, input and sound
 * services. Each Frame renders that view. The view's exit callback sets a flag, and once the flag
 * is set, Frame ends this controller and moves to the game controller.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using BRITEVEX.GOTK.Core.Economies;
using BRITEVEX.GOTK.Core.Kingdoms.Locations;
using BRITEVEX.GOTK.GUI.FrameContexts;
using BRITEVEX.GOTK.GUI.Input;
using BRITEVEX.GOTK.GUI.SoundEffectsPlayback;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;
using BRITEVEX.GOTK.GUI.Views;
using BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms;

namespace BRITEVEX.GOTK.GUI.Controllers.Implementations
{
    internal sealed class HintsController : IController
    {
        private readonly IFrameContextFactory m_frameContextFactory;
        private readonly ContentManager m_content;
        private readonly IGOTKSpriteBatch m_spriteBatch;
        private readonly AllTextures m_textures;
        private readonly IMouseStateProvider m_mouseStateProvider;
        private readonly ISoundPlayer m_soundPlayer;
        private readonly IView m_hintsView;

        /// <summary>
        /// Set only by the exit callback given to the view. Once it is true, every later Frame
        /// reports completion.
        /// </summary>
        private bool m_exit;

        internal HintsController(IFrameContextFactory frameContextFactory, ContentManager content, IGOTKSpriteBatch spriteBatch, AllTextures textures, IMouseStateProvider mouseStateProvider, ISoundPlayer soundPlayer)
        {
            m_frameContextFactory = frameContextFactory;
            m_content = content;
            m_spriteBatch = spriteBatch;
            m_textures = textures;
            m_mouseStateProvider = mouseStateProvider;
            m_soundPlayer = soundPlayer;

            IEconomy economy = EconomyFactory.Create();

            IVisibleKingdomFactory visibleKingdomFactory = CoreExtensions.Kingdoms.VisibleKingdomFactoryFactory.Create(new Area(new Location(0, 0), new Location(1000, 1000)),economy);

			var visibleKingdom = visibleKingdomFactory.Create();

            // The lambda captures this instance, so the view can end the screen without a
            // reference to the controller.
            m_hintsView = new HintsView(content, spriteBatch, textures, mouseStateProvider, frameContextFactory, () => m_exit = true, visibleKingdom,soundPlayer);
        }

        ControllerType IController.Type
        {
            get { return ControllerType.Hints; }
        }

        ControllerFrameResult IController.Frame()
        {
            m_hintsView.Render(false, false);

            // The flag is read after rendering. If the callback runs during this render, the
            // switch happens in this frame.
            if (m_exit)
            {
                return ControllerFrameResult.CompletedAndThenTransitionTo(ControllerType.Game);
            }

            return ControllerFrameResult.Continue;
        }
    }
}
