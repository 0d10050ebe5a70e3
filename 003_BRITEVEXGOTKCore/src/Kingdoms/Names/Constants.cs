/*
 * Holds a cap of 200 that is passed as the limit when generating kingdom names.
 */
namespace BRITEVEX.GOTK.Core.Kingdoms.Names
{
    internal static class Constants
    {
        internal static readonly int KINGDOM_NAME_GENERATION_AMOUNT_LIMIT = 200;
    }
}
