/*
 * Describes a crest symbol by an integer identifier and a colour, comparable for equality.
 */
using Microsoft.Xna.Framework;
using System;

namespace BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms.Crests
{
    internal interface ISymbol : IEquatable<ISymbol>
    {
        int Identifier { get; }
        
        Color Colour { get; }
    }
}
