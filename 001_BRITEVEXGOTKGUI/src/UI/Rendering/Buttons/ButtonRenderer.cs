namespace BRITEVEX.GOTK.GUI.UI.Rendering.Buttons
{
    using Microsoft.Xna.Framework;
    using BRITEVEX.GOTK.GUI.Textures;
    using BRITEVEX.GOTK.GUI.UI.Rendering.Text;
    using BRITEVEX.GOTK.GUI.UI.SpriteBatches;

    /// <summary>
    /// Renders buttons.
    /// </summary>
    internal sealed class ButtonRenderer
    {
        #region Constants

        /// <summary>
        /// The width of the button shadow.
        /// </summary>
        private const int BUTTON_SHADOW_WIDTH = 3;

        /// <summary>
        /// The width of the button edge.
        /// </summary>
        private const int BUTTON_EDGE_WIDTH = 1;

        #endregion

        #region Fields

        /// <summary>
        /// The sprite batch to be used.
        /// </summary>
        private readonly ILimitedSpriteBatch m_spriteBatch;

        /// <summary>
        /// The textures to be used.
        /// </summary>
        private readonly AllTextures m_textures;

        #endregion

        #region Methods

        /// <summary>
        /// Creates a new button renderer object.
        /// </summary>
        /// <param name="spriteBatch">The sprite batch to be used.</param>
        /// <param name="textures">The textures to be used.</param>
        internal ButtonRenderer(ILimitedSpriteBatch spriteBatch, AllTextures textures)
        {
            m_spriteBatch = spriteBatch;
            m_textures = textures;
        }

        /// <summary>
        /// Renders a button.
        /// </summary>
        /// <param name="text">The text of the button.</param>
        /// <param name="style">The style of the button.</param>
        /// <param name="where">The position of the button.</param>
        /// <param name="isHeld">Indicates whether or not the button is held.</param>
        /// <param name="isHighlighted">Indicates whether or not the button is highlighted.</param>
        internal void Render(
            string text, 
            ButtonStyle style, 
            Rectangle where, 
            bool isHeld,
            bool isHighlighted
            )
        {
            // A held button drops the shadow and is drawn shifted by the shadow width, so it looks
            // pressed into the place the shadow occupied.
            if (isHeld)
            {
                Helper_RenderHeld(text, style, where);
            }
            else
            {
                Helper_RenderReleased(text, style, where, isHighlighted);
            }
        }

        /// <summary>
        /// A helper method which renders a non-held button.
        /// </summary>
        /// <param name="text">The text of the button.</param>
        /// <param name="style">The style of the button.</param>
        /// <param name="where">The position of the button.</param>
        /// <param name="isHighlighted">Indicates whether or not the button is highlighted.</param>
        private void Helper_RenderReleased(
            string text, ButtonStyle style, Rectangle where, bool isHighlighted)
        {
            // The shadow is offset by BUTTON_SHADOW_WIDTH down and right and drawn first so the
            // button face covers all but its lower-right strip. For a 100x60 button at (0,0) it is
            // (3,3,97,57).
            Rectangle shadowPosition =
                new Rectangle(
                    where.Left + BUTTON_SHADOW_WIDTH, 
                    where.Top + BUTTON_SHADOW_WIDTH, 
                    where.Width - BUTTON_SHADOW_WIDTH, 
                    where.Height - BUTTON_SHADOW_WIDTH
                    );
            m_spriteBatch.Draw(m_textures.Misc.Pixel, shadowPosition, Color.Black);

            // The face shrinks by the shadow width so face plus visible shadow still fill the
            // given rectangle exactly.
            int buttonWidth = where.Width - BUTTON_SHADOW_WIDTH;
            int buttonHeight = where.Height - BUTTON_SHADOW_WIDTH;

            Rectangle edgePosition = new Rectangle(where.Left, where.Top, buttonWidth, buttonHeight);
            // Inset by the edge width on every side, leaving a one-pixel border from the edge fill
            // drawn beneath; with a 97x57 face the inner area is 95x55 at (1,1).
            Rectangle innerPosition = 
                new Rectangle(
                    where.Left + BUTTON_EDGE_WIDTH,
                    where.Top + BUTTON_EDGE_WIDTH,
                    buttonWidth - (2 * BUTTON_EDGE_WIDTH),
                    buttonHeight - (2 * BUTTON_EDGE_WIDTH)
                    );
            // Drawn before the gradient so the inner fill overwrites all but the border.
            m_spriteBatch.Draw(m_textures.Misc.Pixel, edgePosition, style.Border);

            var innerColour = style.Inner;
            // Highlight reuses the held colour, so a hovered button shows the pressed fill without
            // moving.
            if (isHighlighted)
            {
                innerColour = style.InnerHeld;
            }

            m_spriteBatch.Draw(m_textures.Misc.Gradient, innerPosition, innerColour);

            TextRenderingUtilities.RenderDropShadowText(m_textures.Fonts.ButtonText, m_spriteBatch, style.Text, innerPosition, text);
        }

        /// <summary>
        /// A helper method which renders a held button.
        /// </summary>
        /// <param name="text">The text of the button.</param>
        /// <param name="style">The style of the button.</param>
        /// <param name="where">The position of the button.</param>
        private void Helper_RenderHeld(string text, ButtonStyle style, Rectangle where)
        {
            // Same rectangle the shadow uses when released: the pressed face moves 3 pixels down
            // and right.
            Rectangle edgePosition =
                new Rectangle(
                    where.Left + BUTTON_SHADOW_WIDTH,
                    where.Top + BUTTON_SHADOW_WIDTH,
                    where.Width - BUTTON_SHADOW_WIDTH,
                    where.Height - BUTTON_SHADOW_WIDTH
                    );

            int buttonWidth = where.Width - BUTTON_SHADOW_WIDTH;
            int buttonHeight = where.Height - BUTTON_SHADOW_WIDTH;
            // Same size as the released face, offset from the shifted edge, so the text area keeps
            // its size while pressed.
            Rectangle innerPosition =
                new Rectangle(
                    edgePosition.Left + BUTTON_EDGE_WIDTH,
                    edgePosition.Top + BUTTON_EDGE_WIDTH,
                    buttonWidth - (2 * BUTTON_EDGE_WIDTH),
                    buttonHeight - (2 * BUTTON_EDGE_WIDTH)
                    );

            m_spriteBatch.Draw(m_textures.Misc.Pixel, edgePosition, style.Border);
            m_spriteBatch.Draw(m_textures.Misc.Gradient, innerPosition, style.InnerHeld);

            TextRenderingUtilities.RenderDropShadowText(m_textures.Fonts.ButtonText, m_spriteBatch, style.Text, innerPosition, text);
        }

        #endregion
    }
}
