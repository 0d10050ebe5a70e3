/*
 * Picks the starting kingdom as the one whose location lies nearest the centre of a world of the
 * given width and height. Nearness is straight-line distance, computed in floating point.
 */
using BRITEVEX.GOTK.Core.Kingdoms;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;

namespace BRITEVEX.GOTK.GUI.CoreExtensions.Caravans.Initialization
{
    internal sealed class InitialKingdomSelector : IInitialKingdomSelector
    {
        private readonly int m_worldWidth;
        private readonly int m_worldHeight;
        internal InitialKingdomSelector(int worldWidth, int worldHeight)
        {
            m_worldWidth = worldWidth;
            m_worldHeight = worldHeight;
        }

        IKingdom IInitialKingdomSelector.Choose(IEnumerable<IKingdom> kingdoms)
        {
            // The first kingdom seeds the search, so an empty sequence makes First throw
            // InvalidOperationException. The sequence is enumerated twice, once by First and once
            // by the loop.
            var chosen = kingdoms.First();
            var shortestDistanceToCentre = DistanceToCentreOfWorld(chosen);

            foreach (var kingdom in kingdoms)
            {
                var dist = DistanceToCentreOfWorld(kingdom);
                // Strict less-than means that on a tie the earliest kingdom in the sequence is
                // kept.
                if (dist < shortestDistanceToCentre)
                {
                    shortestDistanceToCentre = dist;
                    chosen = kingdom;
                }
            }

            return chosen;
        }

        private float DistanceToCentreOfWorld(IKingdom kingdom)
        {
            // Integer division floors odd sizes: a width of 101 gives a centre x of 50, not 50.5.
            var centre = new Vector2(m_worldWidth / 2, m_worldHeight / 2);
            var kingdomPoint = new Vector2((float)kingdom.Location.X, (float)kingdom.Location.Y);
            return (centre - kingdomPoint).Length();
        }
    }
}
