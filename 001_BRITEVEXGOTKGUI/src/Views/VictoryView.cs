/*
 * Shows the victory screen: a standard dialog covering the whole screen, built with the supplied
 * exitAction, combined with the victory text. Render plays the victory sound on its first call
 * only. It then draws everything with zero translation inside one sprite batch Begin/End pair, and
 * runs the frame context's post-render actions before End.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using BRITEVEX.GOTK.GUI.UI.Rendering;
using BRITEVEX.GOTK.GUI.Configuration;
using BRITEVEX.GOTK.GUI.FrameContexts;
using BRITEVEX.GOTK.GUI.Input;
using BRITEVEX.GOTK.GUI.SoundEffectsPlayback;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.Rendering.Buttons;
using BRITEVEX.GOTK.GUI.UI.Rendering.Dialogs;
using BRITEVEX.GOTK.GUI.UI.Rendering.Victory;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;
using BRITEVEX.GOTK.GUI.Utilities;

namespace BRITEVEX.GOTK.GUI.Views
{
    internal sealed class VictoryView : IView
    {
        private readonly IRenderable m_rootContainer;
        private readonly IGOTKSpriteBatch m_spriteBatch;
        private readonly IFrameContextFactory m_frameContextFactory;
        private readonly ISoundPlayer m_soundPlayer;
        /// <summary>
        /// Per-instance flag, so a newly built VictoryView plays the sound again.
        /// </summary>
        private bool m_hasPlayedSound;

        internal VictoryView(ContentManager content, IGOTKSpriteBatch spriteBatch, AllTextures textures, IMouseStateProvider mouseStateProvider, IFrameContextFactory frameContextFactory, Action exitAction, ISoundPlayer soundPlayer)
        {
            m_spriteBatch = spriteBatch;
            m_frameContextFactory = frameContextFactory;
            m_soundPlayer = soundPlayer;

            var dialogRenderer = new DialogRenderer(spriteBatch, textures);
            const int MENU_ITEM_WIDTH = 400;
            Func<int, Rectangle> getMenuButtonPosition = x => new Rectangle((Screen.WINDOW_WIDTH - MENU_ITEM_WIDTH) / 2, x, MENU_ITEM_WIDTH, 50);
            var buttonFactory = new ButtonFactory(spriteBatch, textures, mouseStateProvider, soundPlayer);
            IDialogFactory dialogFactory = new DialogFactory(mouseStateProvider, buttonFactory, dialogRenderer);
            var dialog = dialogFactory.Create(DialogStyle.Standard, Screen.Bounds, exitAction);

            var victoryElements = VictoryFactory.Create(spriteBatch, textures);
            m_rootContainer = new ChainedRenderable(new[] { dialog, victoryElements });
            m_hasPlayedSound = false;
        }

        void IView.Render(bool suppressInput, bool isDisabled)
        {
            if (!m_hasPlayedSound)
            {
                m_soundPlayer.Play(Sound.Victory);
                m_hasPlayedSound = true;
            }

            // Zero translation puts everything in plain screen coordinates, unlike the scrolling
            // world view.
            var transformation = MatrixUtilities.ZeroTranslation;
            var frameContext = m_frameContextFactory.Create();

            m_spriteBatch.Begin(transformation);
            m_rootContainer.Render(transformation, suppressInput, frameContext);
            // Called before End, so any drawing these actions do still goes into this batch.
            frameContext.PerformPostRenderActions();
            m_spriteBatch.End();
        }
    }
}
