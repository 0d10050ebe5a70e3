/*
 * Holds a cap of 200 named for kingdom description generation.
 */
namespace BRITEVEX.GOTK.Core.Kingdoms.Descriptions
{
    internal static class Constants
    {
        internal static readonly int KINGDOM_DESCRIPTION_GENERATION_AMOUNT_LIMIT = 200;
    }
}
