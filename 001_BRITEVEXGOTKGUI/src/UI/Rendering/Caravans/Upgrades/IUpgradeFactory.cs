/*
 * Creates a renderable for an upgrade, reading its quantity through a getter, with a showOutOf
 * flag.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.Core.Caravans.Upgrading;
using System;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.Upgrades
{
    internal interface IUpgradeFactory
    {
        IRenderable Create(
            Func<int> quantityGetter,
            IUpgrade upgrade,
            Rectangle position,
            bool showOutOf);
    }
}
