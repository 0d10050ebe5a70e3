/*
 * Describes a crest as two diagonal colours and two symbols, and lets crests be compared for
 * equality.
 */
using Microsoft.Xna.Framework;
using System;

namespace BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms.Crests
{
    internal interface ICrest : IEquatable<ICrest>
    {
        Color FirstDiagonal { get; }

        Color SecondDiagonal { get; }

        ISymbol FirstSymbol { get; }

        ISymbol SecondSymbol { get; }
    }
}
