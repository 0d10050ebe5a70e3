namespace BRITEVEX.GOTK.GUI.UI.SpriteBatches
{
    using Microsoft.Xna.Framework.Graphics;

    /// <summary>
    /// Provides a method of creating GOTK sprite batches.
    /// </summary>
    internal static class GOTKSpriteBatchFactory
    {
        /// <summary>
        /// Creates a GOTK sprite batch.
        /// </summary>
        /// <param name="graphicsDevice">
        /// A reference to the graphics device.
        /// </param>
        /// <returns>
        /// The GOTK sprite batch. created.
        /// </returns>
        internal static IGOTKSpriteBatch Create(GraphicsDevice graphicsDevice)
        {
            // Each call creates a new sprite batch bound to the given device.
            return new GOTKSpriteBatch(graphicsDevice);
        }
    }
}
