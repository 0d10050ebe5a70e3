namespace BRITEVEX.GOTK.GUI.UI.Rendering.Dialogs
{
    using System;
    using Microsoft.Xna.Framework;
    using BRITEVEX.GOTK.GUI.Input;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Buttons;

    /// <summary>
    /// Creates dialog objects.
    /// </summary>
    internal sealed class DialogFactory : IDialogFactory
    {
        #region Fields

        /// <summary>
        /// The button factory to use.
        /// </summary>
        private readonly IButtonFactory m_buttonFactory;

        /// <summary>
        /// The dialog renderer to use.
        /// </summary>
        private readonly DialogRenderer m_dialogRenderer;

        /// <summary>
        /// The mouse state provider to use.
        /// </summary>
        private readonly IMouseStateProvider m_mouseStateProvider;

        #endregion

        #region Methods

        /// <summary>
        /// Creates a new DialogFactory object.
        /// </summary>
        /// <param name="mouseStateProvider">The mouse state provider to use.</param>
        /// <param name="buttonFactory">The button factory to use.</param>
        /// <param name="dialogRenderer">The dialog renderer to use.</param>
        internal DialogFactory(
            IMouseStateProvider mouseStateProvider, IButtonFactory buttonFactory, DialogRenderer dialogRenderer)
        {
            m_mouseStateProvider = mouseStateProvider;
            m_buttonFactory = buttonFactory;
            m_dialogRenderer = dialogRenderer;
        }

        /// <summary>
        /// Creates a dialog.
        /// </summary>
        /// <param name="style">The style of the dialog.</param>
        /// <param name="position">The position of the menu.</param>
        /// <param name="closeDialog">The action to perform when the close button is pressed.</param>
        /// <returns>
        /// A new dialog.
        /// </returns>
        IRenderable IDialogFactory.Create(DialogStyle style, Rectangle position, Action closeDialog)
        {
            int buttonWidth = 100;
            int buttonHeight = 60;
            // The close button sits 26 pixels in from the right edge and 20 down from the top; for
            // a 400-wide dialog at x = 0 its left is 400 - 100 - 26 = 274.
            Rectangle closeButtonPosition =
                new Rectangle(position.Right - buttonWidth - 26, position.Top + 20, buttonWidth, buttonHeight);
            Action onClose =
                () =>
                {
                    // History is cleared after closing so the click that closed the dialog is not
                    // also seen by whatever lies beneath it.
                    closeDialog();
                    m_mouseStateProvider.ClearHistory();
                };
            IRenderable closeButton =
                m_buttonFactory.Create(
                    closeButtonPosition, "Close", onClose, ButtonStyle.Close, () => true, 
                    ButtonSound.Default);

            return new Dialog(style, m_dialogRenderer, m_mouseStateProvider, closeButton, position);
        }

        /// <summary>
        /// Creates a dialog.
        /// </summary>
        /// <param name="style">The style of the dialog.</param>
        /// <param name="position">The position of the menu.</param>
        /// <returns>
        /// A new dialog.
        /// </returns>
        IRenderable IDialogFactory.Create(DialogStyle style, Rectangle position)
        {
            // Without a close action the dialog gets a renderable that draws nothing in place of
            // the button.
            return new Dialog(style, m_dialogRenderer, m_mouseStateProvider, NullRenderable.Instance, position);
        }

        #endregion
    }
}
