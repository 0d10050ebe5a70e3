/*
 * Two mouse states count as equal when the left button and the cursor position match; other
 * buttons and the wheel are ignored, and the constant hash sends every lookup to Equals.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Input;

namespace BRITEVEX.GOTK.GUI.Input
{
	internal sealed class MouseStateEqualityComparer : IEqualityComparer<MouseState>
	{
		bool IEqualityComparer<MouseState>.Equals(MouseState x, MouseState y)
		{
			if (x.LeftButton != y.LeftButton)
			{
				return false;
			}
			if (x.X != y.X)
			{
				return false;
			}
			if (x.Y != y.Y)
			{
				return false;
			}
			return true;
		}

		int IEqualityComparer<MouseState>.GetHashCode(MouseState obj)
		{
			return 1;
		}
	}
}
