/*
 * Shows the credits page: a full-screen standard dialog that takes exitAction as its close action,
 * chained with the credits content into a single root. The constructor builds the renderers and
 * factories once. Render then repeats a fixed sequence every frame: create a frame context, begin
 * the sprite batch with zero translation, render the root, run the context's post-render actions,
 * and end the batch.
 */
namespace BRITEVEX.GOTK.GUI.Views
{
    using FrameContexts;
    using Input;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework;
    using UI;
    using UI.Rendering;
    using UI.Rendering.Buttons;
    using UI.Rendering.Credits;
    using UI.Rendering.Dialogs;
    using Utilities;
    using Configuration;
    using UI.SpriteBatches;
    using GUI.Textures;
    using System;

    /// <summary>
    /// Represents a view providing the credits page
    /// </summary>
    internal sealed class CreditsView : IView
    {
        private readonly IRenderable m_rootContainer;
        private readonly IGOTKSpriteBatch m_spriteBatch;
        private readonly IFrameContextFactory m_frameContextFactory;

        internal CreditsView(
            ContentManager content,
            IGOTKSpriteBatch spriteBatch,
            AllTextures textures,
            IMouseStateProvider mouseStateProvider,
            IFrameContextFactory frameContextFactory,
            Action exitAction,
            SoundEffectsPlayback.ISoundPlayer soundPlayer)
        {
            this.m_spriteBatch = spriteBatch;
            this.m_frameContextFactory = frameContextFactory;

            // The dialog renderer is shared by the dialog factory below, and the button factory
            // gets the real mouse provider and sound player, so the dialog's buttons respond to
            // input and play sounds.
            var dialogRenderer = new DialogRenderer(spriteBatch, textures);
            const int MenuItemWidth = 400;

            Func<int, Rectangle> menuItemFactory =
                baseLocation =>
                    new Rectangle(((Screen.Width - MenuItemWidth) / 2), baseLocation, MenuItemWidth, 50);

            IButtonFactory buttonFactory = new ButtonFactory(spriteBatch, textures, mouseStateProvider, soundPlayer);

            IDialogFactory dialogFactory = new DialogFactory(mouseStateProvider, buttonFactory, dialogRenderer);

            // Screen.Bounds makes the dialog span the whole screen, and exitAction is handed to it
            // as the action for leaving the page.
            IRenderable dialog = dialogFactory.Create(DialogStyle.Standard, Screen.Bounds, exitAction);
            IRenderable creditsRenderable = CreditsFactory.Create(spriteBatch, textures);


            // The dialog and the credits content are combined into the one root that Render draws
            // each frame.
            this.m_rootContainer = new ChainedRenderable(dialog, creditsRenderable);
        }

        void IView.Render(bool suppressInput, bool isDisabled)
        {
            Matrix matrix = MatrixUtilities.ZeroTranslation;

            // A fresh frame context is created for every frame and is used only within this call.
            IFullFrameContext frameContext = this.m_frameContextFactory.Create();

            this.m_spriteBatch.Begin(matrix);

            this.m_rootContainer.Render(matrix, suppressInput, frameContext);

            // Post-render actions run after the whole root has rendered and before End, so any
            // drawing they do still goes into this frame's batch.
            frameContext.PerformPostRenderActions();

            this.m_spriteBatch.End();
        }
    }
}
