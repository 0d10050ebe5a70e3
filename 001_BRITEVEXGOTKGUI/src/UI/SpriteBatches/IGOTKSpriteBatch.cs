/*
 * Adds Begin with a transformation, End and disposal to the limited sprite batch.
 */
using System;

namespace BRITEVEX.GOTK.GUI.UI.SpriteBatches
{
    internal interface IGOTKSpriteBatch : ILimitedSpriteBatch, IDisposable
    {
        void Begin(Microsoft.Xna.Framework.Matrix transformation);
        void End();
    }
}
