namespace BRITEVEX.GOTK.GUI.UI.Transformation
{
    using Microsoft.Xna.Framework;

    /// <summary>
    /// A factory for transformation providers.
    /// </summary>
    internal static class TransformationProviderFactory
    {
        #region Methods

        /// <summary>
        /// Creates a new transformation provider.
        /// </summary>
        /// <param name="worldWidth">The width of the world.</param>
        /// <param name="worldHeight">The height of the world.</param>
        /// <returns>
        /// A transformation provider.
        /// </returns>
        internal static ITransformationProvider Create(int worldWidth, int worldHeight)
        {
            // World size is passed straight through to the provider.
            return new TransformationProvider(worldWidth, worldHeight);
        }

        #endregion
    }
}
