/*
 * Groups the four colours that set a button's look: inner fill, the fill while held, border and
 * text. These come as a fixed set of static presets.
 */
using Microsoft.Xna.Framework;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Buttons
{
    /// <summary>
    /// The style of a button.
    /// </summary>
    internal class ButtonStyle
    {
        internal Color Inner
        {
            get;
            set;
        }

        internal Color InnerHeld
        {
            get;
            set;
        }

        internal Color Border
        {
            get;
            set;
        }

        internal Color Text
        {
            get;
            set;
        }

        /// <summary>
        /// The constructor is private, so the presets below are the only instances. Their
        /// properties have internal setters, so changing a preset's colour changes it for every
        /// button that uses that preset.
        /// </summary>
        private ButtonStyle(Color inner, Color innerHeld, Color border, Color text)
        {
            this.Inner = inner;
            this.InnerHeld = innerHeld;
            this.Border = border;
            this.Text = text;
        }

        /// <summary>
        /// This field is declared before the presets because static fields initialise in text
        /// order. Placed below them, it would still hold its default colour when the presets read
        /// it.
        /// </summary>
        private static Color ButtonBorder = new Color(0.2f, 0.2f, 0.2f);
        internal static ButtonStyle Close = new ButtonStyle(new Color(0.9f, 0.35f, 0.3f), new Color(1f, 0.45f, 0.4f), ButtonBorder, Color.Gold);
        internal static ButtonStyle Buy = new ButtonStyle(new Color(0.58f, 0f, 0.82f), new Color(0.68f, 0.1f, 0.92f), ButtonBorder, Color.AntiqueWhite);
        internal static ButtonStyle Sell = new ButtonStyle(new Color(0f, 0.6f, 0f), new Color(0.1f, 0.7f, 0.1f), ButtonBorder, Color.AntiqueWhite);
        /// <summary>
        /// Held and unheld fills are the same grey, so pressing the button shows no change.
        /// </summary>
        internal static ButtonStyle Disabled = new ButtonStyle(Color.Gray, Color.Gray, ButtonBorder, Color.Silver);
    }
}
