/*
 * Holds a ground object's integer texture value and its Vector2 location.
 */
using Microsoft.Xna.Framework;

// ReSharper disable once CheckNamespace
namespace BRITEVEX.GOTK.GUI.UI.Rendering.Landscapes
{
    internal sealed class GroundObject
    {
        internal int Texture { get; set; }

        internal Vector2 Location { get; set; }
    }
}
