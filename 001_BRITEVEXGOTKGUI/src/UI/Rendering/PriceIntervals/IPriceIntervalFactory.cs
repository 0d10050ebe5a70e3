/*
 * Creates a renderable for a set of price boundaries at the given position.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.Core.Economies.Prices;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.PriceIntervals
{
    internal interface IPriceIntervalFactory
    {
        IRenderable Create(IPriceBoundaries priceBoundaries, Rectangle position);
    }
}
