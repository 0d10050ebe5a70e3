/*
 * Generates a random landscape once in the constructor and passes the stored data to the renderer
 * on every Render. It builds 10000 tree texture indices, a random number of ground objects kept 50
 * units inside the world edges, and one river described by 1000 horizontal shifts whose directions
 * run in streaks. All values come from the shared GOTKRandom instance and are never regenerated,
 * so the scene stays the same for the life of the object.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.GUI.FrameContexts;
using BRITEVEX.GOTK.Core.Utilities.GOTKRandom;
using BRITEVEX.GOTK.GUI.Textures;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Landscapes
{
    /// <summary>
    /// Data-only description of a river; the renderer decides how the shifts, origin and
    /// VerticalsBeforeSplit are drawn.
    /// </summary>
    internal sealed class River
    {
        internal IEnumerable<int> ShiftX { get; set; }
        internal int VerticalsBeforeSplit { get; set; }
        internal int OriginX { get; set; }
    }

    internal sealed class Landscape : IRenderable
    {
        private const int TREES_COUNT = 10000;
        private const int RIVER_SHIFT_COUNT = 1000;

        private readonly LandscapeRenderer m_renderer;
        private readonly Rectangle m_world;
        private readonly int[] m_trees;
        private readonly IEnumerable<River> m_rivers;
        private readonly IEnumerable<GroundObject> m_groundObjects;

        internal Landscape(LandscapeRenderer renderer, Rectangle world)
        {
            m_renderer = renderer;
            m_world = world;
            // One texture index below NUM_TREES for each tree slot the renderer uses.
            m_trees = new int[TREES_COUNT];
            for (var i = 0; i < m_trees.Length; i++)
            {
                m_trees[i] = GOTKRandom.Instance.Next(LandscapesTextures.NUM_TREES);
            }

            var groundObjects = new List<GroundObject>();
            var numGroundObjects = GOTKRandom.Instance.Next(50, 100);
            for (var i = 0; i < numGroundObjects; i++)
            {
                // Ranges are inset by 50 on each side to keep objects away from the world's edges.
                var objectX = GOTKRandom.Instance.Next(world.Left + 50, world.Right - 50);
                var objectY = GOTKRandom.Instance.Next(world.Top + 50, world.Bottom - 50);
            	var groundObject = new GroundObject
            	                   	{
            	                   		Texture = GOTKRandom.Instance.Next(LandscapesTextures.NUM_GROUND),
            	                   		Location = new Vector2(objectX, objectY)
            	                   	};
            	groundObjects.Add(groundObject);
            }
            m_groundObjects = groundObjects;

            var rivers = new List<River>();
            const int RIVER_COUNT = 1;
            for (var i = 0; i < RIVER_COUNT; i++)
            {
                const int MAX_IN_DIRECTION = 8;
                // Counts consecutive shifts that copied the previous direction; a higher count
                // makes a direction change more likely.
                var countInDirectory = 0;

                var shiftX = new int[RIVER_SHIFT_COUNT];
                for (var j = 0; j < shiftX.Length; j++)
                {
                    // Each shift starts positive, so only its sign needs deciding below.
                    shiftX[j] = GOTKRandom.Instance.Next(2, 4);
                    // The first shift has no predecessor, so its direction is a coin flip.
                    if (j == 0)
                    {
                        // Go left
                        if (GOTKRandom.Instance.Next(2) == 0)
                        {
                            shiftX[j] = shiftX[j] * -1;
                        }
                    }
                    else
                    {
                        var rand = GOTKRandom.Instance.Next(10);
                        // Example: after 3 same-direction steps, a roll of 4 gives 7 < 8 and the
                        // previous sign is copied. A roll of 5 gives 8, so the sign is re-drawn by
                        // coin flip (it may stay the same) and the count resets. Once the count
                        // reaches 8, every roll fails.
                        if (rand + countInDirectory < MAX_IN_DIRECTION)
                        {
                            // keep going in the same direction
                            if (shiftX[j - 1] < 0)
                            {
                                shiftX[j] = shiftX[j] * -1;
                            }
                            countInDirectory++;
                        }
                        else
                        {
                            if (GOTKRandom.Instance.Next(2) == 0)
                            {
                                shiftX[j] = shiftX[j] * -1;
                            }
                            countInDirectory = 0;
                        }
                    }
                }

                // The start may lie up to 50 left of the world or slightly past its right edge, so
                // the river is not confined to the world's width.
                var originX = GOTKRandom.Instance.Next(world.Left - 50, world.Right + 15);

                var river = new River { OriginX = originX, ShiftX = shiftX, VerticalsBeforeSplit = GOTKRandom.Instance.Next(7, 50) };
                rivers.Add(river);
            }
            m_rivers = rivers;
        }

        void IRenderable.Render(Matrix transformation, bool suppressInput, IFrameContext frameContext)
        {
            m_renderer.Render(m_world, m_trees, m_groundObjects, m_rivers);
        }
    }
}
