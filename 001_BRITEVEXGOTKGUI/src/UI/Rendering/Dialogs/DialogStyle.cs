/*
 * Holds the colour and border-thickness presets passed to DialogRenderer. The constructor is
 * private, so styles come only from these static instances; the setters are open to the assembly,
 * so changing a property of a preset changes it for every dialog that uses it.
 */
using Microsoft.Xna.Framework;

namespace BRITEVEX.GOTK.GUI.UI.Rendering.Dialogs
{
	internal class DialogStyle
	{
		internal Color Inner { get; set; }
		internal Color Border { get; set; }
		internal int BorderThickness { get; set; }

		DialogStyle(Color inner, Color border, int borderThickness)
		{
			Inner = inner;
			Border = border;
			BorderThickness = borderThickness;
		}

		/// <summary>
		/// With a thickness of 0 the inner rectangle covers the border rectangle completely, so
		/// only the Inner colour shows.
		/// </summary>
		internal static DialogStyle StandardNoBorder = new DialogStyle(Color.White, Color.White, 0);
		internal static DialogStyle StandardThinBorder = new DialogStyle(Color.White, Color.Black, 2);
		internal static DialogStyle FaintNoBorder = new DialogStyle(new Color(0.7f, 0.7f, 0.7f, 0.8f), new Color(0.7f, 0.7f, 0.7f, 0.8f), 0);
		
		internal static DialogStyle Standard = new DialogStyle(Color.White, Color.Gray, 10);
		internal static DialogStyle Dark = new DialogStyle(new Color(0.3f, 0.3f, 0.3f), new Color(0.5f, 0.5f, 0.5f), 10);
	}
}
