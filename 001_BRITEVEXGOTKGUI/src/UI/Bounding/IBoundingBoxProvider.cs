/*
 * Declares drawing a bounding box for a rectangle under a given transformation.
 */
using Microsoft.Xna.Framework;

namespace BRITEVEX.GOTK.GUI.UI.Bounding
{
    internal interface IBoundingBoxProvider
    {
        void Draw(Rectangle rectangle, Matrix transformation);
    }
}
