/*
 * Describes a kingdom layout by its building identifiers and one market identifier, and makes
 * layouts comparable.
 */
using System;
using System.Collections.Generic;

namespace BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms.Layouts
{
    internal interface ILayout : IEquatable<ILayout>
    {
        IEnumerable<int> BuildingIdentifiers { get; }
        int MarketIdentifier { get; }
    }
}
