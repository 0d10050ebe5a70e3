/*
 * Drives the menu through a new GameHarness in each test. Each test clicks fixed window points and
 * then reads the type of the harness's current controller.
 */
using Microsoft.Xna.Framework;
using NUnit.Framework;
using BRITEVEX.GOTK.GUI.Controllers;

namespace BRITEVEX.GOTK.Tests.GUI
{
	/// <summary>
	/// The menu's three items, clicked as a player would.
	/// </summary>
	[TestFixture]
	internal sealed class MenuTests
	{
		/// <summary>
		/// Window coordinates of the buttons in the menu, hints and credits layouts; moving a
		/// button in those screens means changing these points.
		/// </summary>
		private static readonly Point START_GAME = new Point(500, 295);
		private static readonly Point CREDITS = new Point(500, 395);
		private static readonly Point EXIT = new Point(500, 495);
		private static readonly Point CLOSE_HINTS = new Point(899, 87);
		private static readonly Point CLOSE_FULL_SCREEN_DIALOG = new Point(924, 50);

		[Test]
		public void StartGame_ShowsHints_ThenCloseShowsWorldMap()
		{
			var harness = new GameHarness();
			// A new harness has already run two frames, which leaves the menu as the current
			// controller.
			Assert.AreEqual(ControllerType.Menu, harness.Current.Type);

			// A Click spans five frames: two to hover, one pressed and two released.
			harness.Click(START_GAME);
			Assert.AreEqual(ControllerType.Hints, harness.Current.Type);

			harness.Click(CLOSE_HINTS);
			Assert.AreEqual(ControllerType.Game, harness.Current.Type);
		}

		[Test]
		public void Credits_ShowsCredits_ThenCloseReturnsToMenu()
		{
			var harness = new GameHarness();

			harness.Click(CREDITS);
			Assert.AreEqual(ControllerType.Credits, harness.Current.Type);

			harness.Click(CLOSE_FULL_SCREEN_DIALOG);
			Assert.AreEqual(ControllerType.Menu, harness.Current.Type);
		}

		[Test]
		public void Exit_CallsTheExitAction()
		{
			var harness = new GameHarness();

			// The exit action given to the controller manager only sets HasExited, so the menu
			// remains current.
			harness.Click(EXIT);

			Assert.IsTrue(harness.HasExited);
			Assert.AreEqual(ControllerType.Menu, harness.Current.Type);
		}
	}
}
