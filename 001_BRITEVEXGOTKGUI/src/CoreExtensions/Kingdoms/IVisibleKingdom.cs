/*
 * Adds a crest and a layout to a core kingdom, and lets a visible kingdom be compared for equality
 * with any core kingdom.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.Core.Kingdoms;
using BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms.Crests;
using BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms.Layouts;
using System;

namespace BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms
{
    internal interface IVisibleKingdom : IKingdom, IEquatable<IKingdom>
    {
        ICrest Crest { get; }

        ILayout Layout { get; }
    }
}
