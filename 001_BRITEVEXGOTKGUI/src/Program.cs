/*
 * Entry point that runs the game and disposes it once Run returns.
 */
namespace BRITEVEX.GOTK.GUI
{
    internal static class Program
    {
        private static void Main()
        {
            using (var game = new GOTKGame())
            {
                game.Run();
            }
        }
    }
}
