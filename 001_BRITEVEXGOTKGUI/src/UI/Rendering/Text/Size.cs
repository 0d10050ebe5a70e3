/*
 * Lists three text sizes, from Small up to Large.
 */
using Microsoft.Xna.Framework.Graphics;
using BRITEVEX.GOTK.GUI.AudioResources;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Text
{
    internal enum Size
    {
        Small,
        Medium,
        Large
    }
}
