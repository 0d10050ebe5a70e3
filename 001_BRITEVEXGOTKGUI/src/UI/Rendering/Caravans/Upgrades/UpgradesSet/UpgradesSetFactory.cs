/*
 * Lays out a set of upgrades from items of any type T. Each item becomes an upgrade renderable
 * through the converter and quantity getter, and SetFactory positions the results inside where.
 */
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.Core.Caravans.Upgrading;
using BRITEVEX.GOTK.GUI.UI.Rendering.Sets;
using System;
using System.Collections.Generic;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Caravans.Upgrades.UpgradesSet
{
	internal static class UpgradesSetFactory
	{
		internal static IRenderable Create<T>(IUpgradeFactory upgradeFactory, Rectangle where, IEnumerable<T> items, Func<T, IUpgrade> converter, Func<T, int> quantityGetter, bool showOutOf = true)
		{
			Func<T, Rectangle, IRenderable> make = (item, position) =>
			{
				// The inner lambda captures item, so each upgrade reads its own item's quantity.
				IRenderable upgrade = upgradeFactory.Create(() => quantityGetter(item), converter(item), position, showOutOf);
				return upgrade;
			};
			IRenderable renderable = SetFactory.Create(where, items, make);
			return renderable;
		}
	}
}
