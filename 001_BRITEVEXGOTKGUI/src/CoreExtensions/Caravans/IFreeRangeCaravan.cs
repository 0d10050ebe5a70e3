/*
 * Extends the core caravan with travel across the map. It adds a point and facing direction while
 * moving, a travelling flag, a way to start towards a kingdom, a settable inside-kingdom flag, and
 * a Run step that takes a delegate.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Kingdoms;
using BRITEVEX.GOTK.GUI.UI.Orientations;
using System;

namespace BRITEVEX.GOTK.GUI.CoreExtensions.Caravans
{
    internal interface IFreeRangeCaravan : ICaravan
    {
        Point TravellingLocation { get; }

        Orientation Orientation { get; }
        
        bool IsTravelling { get; }

        void BeginTravelling(IKingdom destination);

        bool IsInsideCurrentKingdom { get; set; }

        void Run(Action additionalHalfwayTravelDistanceDelegate);
    }
}
