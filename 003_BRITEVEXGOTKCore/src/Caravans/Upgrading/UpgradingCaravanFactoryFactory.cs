/*
 * Hands out a new UpgradingCaravanFactory per call, typed as IUpgradingCaravanFactory.
 */
namespace BRITEVEX.GOTK.Core.Caravans.Upgrading
{
    internal static class UpgradingCaravanFactoryFactory
    {
        internal static IUpgradingCaravanFactory Create()
        {
            return new UpgradingCaravanFactory();
        }
    }
}
