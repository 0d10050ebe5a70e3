/*
 * Lists the five upgrade kinds, numbered from zero to four.
 */
namespace BRITEVEX.GOTK.Core.Caravans.Upgrading
{
    public enum UpgradeType
    {
        Scoundrels = 0,
        Swordsmen = 1,
        SteelLocks = 2,
        TrappedChests = 3,
        PurebredHorses = 4
    }
}
