/*
 * Equatable kingdom with an id, name, description and location that lists the commodities it
 * trades and exposes IsActive and IsInfluenced flags next to the Disable and Influence methods.
 */
using System;
using System.Collections.Generic;
using BRITEVEX.GOTK.Core.Economies.Commodities;
using BRITEVEX.GOTK.Core.Kingdoms.Locations;

namespace BRITEVEX.GOTK.Core.Kingdoms
{
    public interface IKingdom : IEquatable<IKingdom>
    {
        long Id { get; }
        string Name { get; }
        string Description { get; }
        bool IsActive { get; }

        void Disable();

        bool IsInfluenced { get; }

        void Influence();

        IEnumerable<ICommodity> TradedCommodities { get; }
        Location Location { get; }
    }
}
