namespace BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms.Crests
{
    using Microsoft.Xna.Framework;

    /// <summary>
    /// Represents a symbol.
    /// </summary>
    internal sealed class Symbol : ISymbol
    {
        #region Methods

        /// <summary>
        /// Creates a new Symbol object.
        /// </summary>
        /// <param name="identifier">The identifier of the symbol for which to create an object for.</param>
        /// <param name="colour">The colour of the symbol.</param>
        internal Symbol(int identifier, Color colour)
        {
            Identifier = identifier;
            Colour = colour;
        }

        /// <summary>
        /// Returns whether or not this symbol equals the other symbol.
        /// </summary>
        /// <param name="other">The other symbol.</param>
        /// <returns>
        /// A value indicating whether or not this symbol equals the other symbol.
        /// </returns>
        bool System.IEquatable<ISymbol>.Equals(ISymbol other)
        {
            return Equals(other);
        }

        /// <summary>
        /// Returns whether or not this symbol equals the other object.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>
        /// A value indicating whether or not this symbol equals the other.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Any ISymbol is accepted, not just Symbol; null and other types give false.
            if (obj as ISymbol == null)
            {
                return false;
            }

            ISymbol other = (ISymbol)obj;

            // Equality uses only Identifier: two symbols with the same identifier but different
            // colours are equal.
            return Identifier == other.Identifier;
        }

        /// <summary>
        /// Gets a hash code for this symbol.
        /// </summary>
        /// <returns>
        /// A hash code.
        /// </returns>
        public override int GetHashCode()
        {
            // A constant hash keeps hashing consistent with identifier-only equality, at the cost
            // of all symbols sharing one hash bucket.
            return 1;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the identifier of the symbol.
        /// </summary>
        public int Identifier { get; private set; }

        /// <summary>
        /// Gets the colour of the symbol.
        /// </summary>
        public Color Colour { get; private set; }

        #endregion
    }
}
