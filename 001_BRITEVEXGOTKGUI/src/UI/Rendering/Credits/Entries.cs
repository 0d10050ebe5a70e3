namespace BRITEVEX.GOTK.GUI.UI.Rendering.Credits
{
    /// <summary>
    /// The lines of each credits section: what this build really uses.
    /// </summary>
    internal static class Entries
    {
        internal static readonly string[] Music =
        {
            "Twelve silent placeholder tracks"
        };

        internal static readonly string[] Graphics =
        {
            "Blank placeholders"
        };

        internal static readonly string[] Sounds =
        {
            "Silent placeholders"
        };

        internal static readonly string[] ThirdParty =
        {
            "MonoGame",
            "DejaVu Sans font"
        };
    }
}
