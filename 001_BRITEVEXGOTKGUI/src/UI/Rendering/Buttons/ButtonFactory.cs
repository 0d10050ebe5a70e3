namespace BRITEVEX.GOTK.GUI.UI.Rendering.Buttons
{
    using System;
    using Microsoft.Xna.Framework;
    using BRITEVEX.GOTK.GUI.Input;
    using BRITEVEX.GOTK.GUI.SoundEffectsPlayback;
    using BRITEVEX.GOTK.GUI.Textures;
    using BRITEVEX.GOTK.GUI.UI.SpriteBatches;

    /// <summary>
    /// Creates button renderable objects.
    /// </summary>
    internal sealed class ButtonFactory : IButtonFactory
    {
        #region Fields

        /// <summary>
        /// The button renderer to be used.
        /// </summary>
        private readonly ButtonRenderer m_renderer;

        /// <summary>
        /// The mouse state provider to be used.
        /// </summary>
        private readonly IMouseStateProvider m_mouseStateProvider;

        /// <summary>
        /// The sound player to be used.
        /// </summary>
        private readonly ISoundPlayer m_soundPlayer;

        #endregion

        #region Methods

        /// <summary>
        /// Creates a new ButtonFactory object.
        /// </summary>
        /// <param name="spriteBatch">The sprite batch to be used.</param>
        /// <param name="textures">The textures to be used.</param>
        /// <param name="mouseStateProvider">The mouse state provider to use.</param>
        /// <param name="soundPlayer">The sound player to use.</param>
        internal ButtonFactory(
            ILimitedSpriteBatch spriteBatch, AllTextures textures, IMouseStateProvider mouseStateProvider, ISoundPlayer soundPlayer)
        {
            m_mouseStateProvider = mouseStateProvider;
            m_soundPlayer = soundPlayer;

            m_renderer = new ButtonRenderer(spriteBatch, textures);
        }

        /// <summary>
        /// Creates a button.
        /// </summary>
        /// <param name="position">The position of the button.</param>
        /// <param name="text">The text to appear on the button.</param>
        /// <param name="onClick">The action to perform when the button is clicked.</param>
        /// <param name="style">The style of the button.</param>
        /// <param name="isEnabledGetter">
        /// A method which returns true if the button is enabled, false otherwise.
        /// </param>
        /// <param name="sound">The sound to make when the button is clicked, if any.</param>
        /// <returns>
        /// A new button.
        /// </returns>
        IRenderable IButtonFactory.Create(
            Rectangle position, string text, Action onClick, ButtonStyle style, Func<bool> isEnabledGetter, ButtonSound sound)
        {
            // Every button plays a click sound unless Money is asked for; no option plays nothing.
            Action onClickMethod =
                () => m_soundPlayer.Play(SoundEffectsPlayback.Sound.Click);

            if (sound == ButtonSound.Money)
            {
                onClickMethod =
                    () => m_soundPlayer.Play(SoundEffectsPlayback.Sound.Money);
            }

            // The sound action is passed separately from onClick, so callers' actions need not
            // play sounds themselves.
            return new Button(m_mouseStateProvider, onClick, m_renderer, position, style, text, isEnabledGetter, onClickMethod);
        }

        #endregion
    }
}
