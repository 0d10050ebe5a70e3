namespace BRITEVEX.GOTK.GUI.Configuration
{
    using Microsoft.Xna.Framework;

    /// <summary>
    /// Provides configuration of the screen.
    /// </summary>
    internal static class Screen
    {
        #region Constants

        /// <summary>
        /// The width of the window.
        /// </summary>
        internal const int WINDOW_WIDTH = 1000;

        /// <summary>
        /// The height of the window.
        /// </summary>
        internal const int WINDOW_HEIGHT = 800;

        #endregion

        #region Fields

        /// <summary>
        /// The bounds of the screen.
        /// </summary>
        internal static readonly Rectangle Bounds = new Rectangle(0, 0, Screen.WINDOW_WIDTH, Screen.WINDOW_HEIGHT);

        internal static readonly int Width = Bounds.Width;

        internal static readonly int Right = Bounds.Right;

        internal static readonly int Bottom = Bounds.Bottom;

        #endregion
    }
}
