namespace BRITEVEX.GOTK.GUI.Utilities
{
    using Microsoft.Xna.Framework;

    /// <summary>
    /// Utilities for the Matrix class.
    /// </summary>
    internal static class MatrixUtilities
    {
        /// <summary>
        /// A matrix with 0-translation.
        /// </summary>
        internal static Matrix ZeroTranslation = Matrix.Identity;

        #region Methods

        /// <summary>
        /// Transforms a rectangle.
        /// </summary>
        /// <param name="input">The rectangle to transform.</param>
        /// <param name="transformation">The transformation to use.</param>
        /// <returns>
        /// The transformed rectangle.
        /// </returns>
        internal static Rectangle Transform(Rectangle input, Matrix transformation)
        {
            // Only the translation part (M41, M42) is applied, truncated to int; scale and
            // rotation are ignored and the size is kept.
            Rectangle result = 
                new Rectangle(
                    input.Left + (int)transformation.M41, 
                    input.Top + (int)transformation.M42, 
                    input.Width, 
                    input.Height);

            return result;
        }

        #endregion
    }
}
