/*
 * Equatable material with a type, a legality flag and a description.
 */
using System;

namespace BRITEVEX.GOTK.Core.Economies.Goods
{
    public interface IMaterial : IEquatable<IMaterial>
    {
        MaterialType Type { get; }
        bool IsLegal { get; }
        string Description { get; }
    }
}
