/*
 * Builds and renders a modal screen showing the outcome of one event. The constructor creates
 * renderers and factories and uses them to build a dialog and an outcome view from OutcomeFactory.
 * Both use the same 500x500 rectangle at (50, 50), and the two are chained into one root
 * renderable. Each Render call plays the event sound on the first frame only, then draws the root
 * untranslated between Begin and End with a new frame context.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Events;
using BRITEVEX.GOTK.GUI.CoreExtensions.Caravans;
using BRITEVEX.GOTK.GUI.FrameContexts;
using BRITEVEX.GOTK.GUI.Input;
using BRITEVEX.GOTK.GUI.SoundEffectsPlayback;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.Rendering;
using BRITEVEX.GOTK.GUI.UI.Rendering.Buttons;
using BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.FoodGold;
using BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.Upgrades;
using BRITEVEX.GOTK.GUI.UI.Rendering.Dialogs;
using BRITEVEX.GOTK.GUI.UI.Rendering.Goods;
using BRITEVEX.GOTK.GUI.UI.Rendering.Outcomes;
using BRITEVEX.GOTK.GUI.UI.Rendering.Text;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;
using BRITEVEX.GOTK.GUI.Utilities;
using System;

namespace BRITEVEX.GOTK.GUI.Views
{
    internal sealed class EventOutcomeView : IView
    {
        private readonly IGOTKSpriteBatch m_spriteBatch;
        private readonly IRenderable m_rootContainer;
        private readonly IFrameContextFactory m_frameContextFactory;
        private readonly ISoundPlayer m_soundPlayer;

        /// <summary>
        /// Stays false until the first Render, so the event sound plays once per view instance
        /// rather than every frame.
        /// </summary>
        private bool m_hasPlayedSound;

        internal EventOutcomeView(IEvent theEvent, ContentManager content, IGOTKSpriteBatch spriteBatch, AllTextures textures, IMouseStateProvider mouseStateProvider, Action closeDialog, IFreeRangeCaravan caravan, IFrameContextFactory frameContextFactory, ISoundPlayer soundPlayer)
        {
            m_spriteBatch = spriteBatch;
            m_frameContextFactory = frameContextFactory;
            m_soundPlayer = soundPlayer;

            UpgradeRenderer upgradeRenderer = new UpgradeRenderer(spriteBatch, textures);
            FoodGoldRenderer foodGoldRenderer = new FoodGoldRenderer(spriteBatch, textures);
            DialogRenderer dialogRenderer = new DialogRenderer(spriteBatch, textures);
            GoodRenderer goodRenderer = new GoodRenderer(spriteBatch, textures);
            TextRectangleRenderer textRectangleRenderer = new TextRectangleRenderer(spriteBatch, textures);
            // The button factory gets the sound player, so buttons built from it can play their
            // own sounds.
            IButtonFactory buttonFactory = new ButtonFactory(m_spriteBatch, textures, mouseStateProvider, soundPlayer);

            // One dialog factory is shared by the goods, food/gold and upgrade factories, so their
            // pop-up dialogs are built the same way.
            IDialogFactory dialogFactory = new DialogFactory(mouseStateProvider, buttonFactory, dialogRenderer);
            IGoodFactory goodFactory = new GoodFactory(textRectangleRenderer, goodRenderer, mouseStateProvider, dialogFactory);
            IFoodGoldFactory foodGoldFactory = new FoodGoldFactory(foodGoldRenderer, dialogFactory, mouseStateProvider, textRectangleRenderer);

            // Shared by the dialog and the outcome content so both cover the same screen area.
            Rectangle dialogRectangle = new Rectangle(50, 50, 500, 500);
            // closeDialog is handed to the dialog; this view never calls it itself.
            IRenderable dialog = dialogFactory.Create(DialogStyle.Standard, dialogRectangle, closeDialog);

            IUpgradeFactory upgradeFactory = new UpgradeFactory(textRectangleRenderer, upgradeRenderer, mouseStateProvider, dialogFactory);
            // The outcome content receives the event, the caravan and the factories, and is
            // positioned by the same dialog rectangle.
            IRenderable outcomeView = OutcomeFactory.Create(dialogRectangle, theEvent, spriteBatch, textures, goodFactory, foodGoldFactory, caravan, upgradeFactory);

            m_rootContainer = new ChainedRenderable(dialog, outcomeView);
            m_hasPlayedSound = false;
        }

        void IView.Render(bool suppressInput, bool isDisabled)
        {
            // Play the sound for the event
            if (!m_hasPlayedSound)
            {
                // Playing the sound here instead of in the constructor ties it to the first frame
                // the view is actually drawn.
                m_soundPlayer.Play(Sound.Event);
                m_hasPlayedSound = true;
            }

            // The root container and everything it contains will not scroll
            Matrix transformation = MatrixUtilities.ZeroTranslation;
            // A new frame context is created for every frame. Its post-render actions run after
            // the whole tree has rendered and before the batch ends.
            IFullFrameContext frameContext = m_frameContextFactory.Create();

            m_spriteBatch.Begin(transformation);
            m_rootContainer.Render(transformation, suppressInput, frameContext);
            frameContext.PerformPostRenderActions();
            m_spriteBatch.End();
        }
    }
}
