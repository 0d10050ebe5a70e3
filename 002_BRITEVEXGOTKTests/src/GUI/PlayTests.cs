/*
 * Each test starts on the world map, reached by clicking Start Game and closing the hints. SetUp
 * then reads the game controller's private caravan and kingdom list by reflection, and the helpers
 * read the world view and the dialog flags the same way. OnScreen scrolls the map so that a world
 * point appears at a known window point. TravelUntilArrived steps frames until a trip ends,
 * closing any event dialog that opens on the road. The tests click fixed window coordinates, so
 * they follow the dialogs' layouts. They assert on the core state and on the sounds the harness
 * records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
using NUnit.Framework;
using BRITEVEX.GOTK.Core.Economies;
using BRITEVEX.GOTK.Core.Economies.Commodities;
using BRITEVEX.GOTK.Core.Events;
using BRITEVEX.GOTK.Core.Events.Implementations.ArmedGuardsStopCaravan;
using BRITEVEX.GOTK.Core.Events.Implementations.AssassinsMurder;
using BRITEVEX.GOTK.Core.Events.Implementations.BanditAmbush;
using BRITEVEX.GOTK.Core.Events.Implementations.KingdomIsDisabled;
using BRITEVEX.GOTK.Core.Events.Implementations.PopularityDecrease;
using BRITEVEX.GOTK.Core.Events.Implementations.PopularityIncrease;
using BRITEVEX.GOTK.Core.Events.Implementations.ScoundrelsSteal;
using BRITEVEX.GOTK.Core.Events.Implementations.Unicorn;
using BRITEVEX.GOTK.Core.Events.Implementations.WolfAttack;
using BRITEVEX.GOTK.Core.Kingdoms;
using BRITEVEX.GOTK.GUI.Controllers;
using BRITEVEX.GOTK.GUI.CoreExtensions.Caravans;
using BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms;
using BRITEVEX.GOTK.GUI.CoreExtensions.Utilities;
using BRITEVEX.GOTK.GUI.SoundEffectsPlayback;
using BRITEVEX.GOTK.GUI.UI.Rendering;
using BRITEVEX.GOTK.GUI.UI.Rendering.Outcomes.Depictions;
using BRITEVEX.GOTK.GUI.UI.Orientations;
using BRITEVEX.GOTK.GUI.UI.Transformation;
using BRITEVEX.GOTK.GUI.Views;

namespace BRITEVEX.GOTK.Tests.GUI
{
	/// <summary>
	/// Plays a new game from the menu, as a player would, through the game's own controllers.
	/// </summary>
	[TestFixture]
	internal sealed class PlayTests
	{
		/// <summary>
		/// Window coordinates of close buttons and controls in each dialog's layout.
		/// </summary>
		private static readonly Point CLOSE_EVENT = new Point(474, 100);
		private static readonly Point CLOSE_MARKET = new Point(898, 86);
		private static readonly Point CLOSE_UPGRADES = new Point(874, 100);
		private static readonly Point CLOSE_FULL_SCREEN_DIALOG = new Point(924, 50);
		private static readonly Point BUY_100_FOOD = new Point(822, 321);
		private static readonly Point INFLUENCE = new Point(786, 260);

		private GameHarness m_harness;
		private IController m_game;
		private IFreeRangeCaravan m_caravan;
		private List<IVisibleKingdom> m_kingdoms;

		[SetUp]
		public void StartGame()
		{
			m_harness = new GameHarness();
			// The menu's Start Game point, then the hints' close point.
			m_harness.Click(new Point(500, 295));
			m_harness.Click(new Point(899, 87));
			m_game = m_harness.Current;
			// The private field names must match the game controller's, or the reflection read
			// fails.
			m_caravan = GameHarness.Field<IFreeRangeCaravan>(m_game, "m_caravan");
			m_kingdoms = GameHarness.Field<List<IVisibleKingdom>>(m_game, "m_kingdoms");
		}

		private ITransformationProvider Map
		{
			// Reaches the world view's transformation provider through two private fields; M41 and
			// M42 are the map's horizontal and vertical translation.
			get { return GameHarness.Field<ITransformationProvider>(GameHarness.Field<object>(m_game, "m_worldView"), "m_transformationProvider"); }
		}

		private bool IsOpen(string flag)
		{
			return GameHarness.Field<bool>(m_game, flag);
		}

		/// <summary>
		/// Scrolls the map so that the point is well inside the screen and gives its place there.
		/// </summary>
		private Point OnScreen(float x, float y)
		{
			// Scrolls by the gap between the point's current window position and (500, 350).
			// Example: a kingdom at (1200, 400) with M41 = -300 and M42 = 0 sits at (900, 400), so
			// the scroll asked for is (-400, -50). The result is read after the scroll, so it is
			// right even if the map moved less than asked.
			Map.ScrollBy(500 - (x + Map.Transformation.M41), 350 - (y + Map.Transformation.M42), true);
			return new Point((int)(x + Map.Transformation.M41), (int)(y + Map.Transformation.M42));
		}

		private Point OnScreen(IKingdom kingdom)
		{
			return OnScreen((float)kingdom.Location.X, (float)kingdom.Location.Y);
		}

		private void TravelUntilArrived()
		{
			// Stops once the caravan has stopped and no event dialog was open last frame, or after
			// 3000 rounds.
			for (int i = 0; i < 3000 && (m_caravan.IsTravelling || IsOpen("m_isEventOutcomeOpenLastFrame")); i++)
			{
				if (IsOpen("m_isEventOutcomeOpenLastFrame"))
				{
					// Closing the dialog lets the caravan go on walking.
					m_harness.Click(CLOSE_EVENT);
				}

				m_harness.Frames(1);
			}
		}

		[Test]
		public void WorldMap_TwentyKingdoms_CaravanAtItsKingdom_EdgeHoverScrolls()
		{
			Assert.AreEqual(20, m_kingdoms.Count);
			var start = m_caravan.Travelling.CurrentKingdom;
			Assert.AreEqual(new Point((int)Math.Round(start.Location.X), (int)Math.Round(start.Location.Y)), m_caravan.TravellingLocation);

			var before = Map.Transformation.Translation;
			// A mouse near an edge should scroll the map. If the map already sits at the left
			// limit nothing moves, so the right edge is tried next.
			m_harness.MoveTo(new Point(25, 400));
			if (Map.Transformation.Translation == before)
			{
				m_harness.MoveTo(new Point(975, 400));
			}

			Assert.AreNotEqual(before, Map.Transformation.Translation);
		}

		[Test]
		public void WorldMap_PartialScrollPastAnEdge_ShortensTheMoveAlongItsDirection()
		{
			// Places the translation at (0, -500) first.
			Map.ScrollBy(-Map.Transformation.M41, -500 - Map.Transformation.M42);
			Map.ScrollBy(300, -100, true);

			// The ranges expect the whole (300, -100) move to be scaled down, not only its x part
			// cut: about 175 of the 300 in x, while y still moves on below -500.
			Assert.That(Map.Transformation.M41, Is.InRange(170, 180));
			Assert.Less(Map.Transformation.M42, -500);
		}

		[Test]
		public void Travel_ToReachableKingdom_PaysFoodTurnsMovesAndArrives()
		{
			var route = m_caravan.Travelling.GetReachableRoutes().First();
			var food = m_caravan.FoodGoldStore.Food;
			var source = m_caravan.TravellingLocation.ToVector2();
			var destination = new Vector2((float)route.Destination.Location.X, (float)route.Destination.Location.Y);

			// Clicking a reachable kingdom on the map starts the trip.
			m_harness.Click(OnScreen(route.Destination));

			Assert.IsTrue(m_caravan.IsTravelling);
			Assert.Contains(Sound.CaravanDeparture, m_harness.Sounds);
			Assert.AreEqual(food - route.FoodCostToDestination, m_caravan.FoodGoldStore.Food);
			// The caravan faces along the straight line from its start to the destination.
			Assert.AreEqual((destination - source).ToOrientation(), m_caravan.Orientation);
			// By the time Click returns, frames have run and the caravan has left its start point.
			Assert.AreNotEqual(source, m_caravan.TravellingLocation.ToVector2());

			TravelUntilArrived();

			Assert.IsFalse(m_caravan.IsTravelling);
			Assert.AreEqual(route.Destination, m_caravan.Travelling.CurrentKingdom);
			Assert.AreEqual(new Point((int)Math.Round(destination.X), (int)Math.Round(destination.Y)), m_caravan.TravellingLocation);
		}

		[Test]
		public void Travel_ToUnreachableKingdom_DoesNothing()
		{
			var start = m_caravan.Travelling.CurrentKingdom;
			// With no food, no other kingdom can be reached, so the click must not start a trip.
			m_caravan.FoodGoldStore.ConsumeFood(m_caravan.FoodGoldStore.Food);
			var other = m_kingdoms.First(x => !x.Equals(start));

			m_harness.Click(OnScreen(other));

			Assert.IsFalse(m_caravan.IsTravelling);
			Assert.AreEqual(start, m_caravan.Travelling.CurrentKingdom);
		}

		[Test]
		public void Events_AllNine_ShowOverTheMap_ApplyOnce_AndCloseBackToTravel()
		{
			// Give the caravan what the events act on; the armed guards take the scoundrels, so the
			// scoundrels steal first.
			m_caravan.FoodGoldStore.Deposit(100000);
			foreach (var upgrade in m_caravan.Upgrading.Upgrades)
			{
				// Each upgrade is bought five at a time and each good is raised by ten, so every
				// event has something to take or change.
				m_caravan.Upgrading.Buy(upgrade, 5);
			}

			foreach (var item in m_caravan.Trading.Inventory)
			{
				item.Quantity.Add(10);
			}

			var economy = GameHarness.Field<IEconomy>(m_game, "m_economy");
			// One of each of the nine event types is shown in its own EventOutcomeView, which the
			// harness draws in place of the controller manager.
			var events = new IEvent[]
			{
				new BanditAmbush(m_caravan), new WolfAttack(m_caravan), new Unicorn(m_caravan), new ScoundrelsSteal(m_caravan),
				new ArmedGuardsStopCaravan(m_caravan), new PopularityIncrease(economy), new PopularityDecrease(economy),
				new KingdomIsDisabled(m_caravan, m_kingdoms), new AssassinsMurder(m_caravan)
			};

			foreach (var theEvent in events)
			{
				var food = m_caravan.FoodGoldStore.Food;
				var gold = m_caravan.FoodGoldStore.Gold;
				var closed = false;
				m_harness.Sounds.Clear();
				IView view = new EventOutcomeView(theEvent, GameHarness.Content, m_harness.SpriteBatch, m_harness.Textures, m_harness.Mouse, () => closed = true, m_caravan, m_harness.FrameContexts, m_harness);
				m_harness.FrameAction = () => view.Render(false, false);

				// Five frames of drawing come before the checks. The store must then differ by
				// exactly one outcome's amounts, and exactly one event sound must be recorded.
				m_harness.Frames(5);
				var outcome = theEvent.GetOutcome();
				// This fails if DepictionFactory gives back the shared NullRenderable instance for
				// this event type.
				Assert.AreNotSame(NullRenderable.Instance, DepictionFactory.Create(Rectangle.Empty, theEvent, m_harness.SpriteBatch, m_harness.Textures), theEvent.Type.ToString());
				Assert.AreEqual(food + outcome.FoodGoldOutcome.FoodDifference, m_caravan.FoodGoldStore.Food, theEvent.Type.ToString());
				Assert.AreEqual(gold + outcome.FoodGoldOutcome.GoldDifference, m_caravan.FoodGoldStore.Gold, theEvent.Type.ToString());
				CollectionAssert.AreEqual(new[] { Sound.Event }, m_harness.Sounds);

				m_harness.Click(CLOSE_EVENT);
				Assert.IsTrue(closed, theEvent.Type.ToString());
			}

			// On the road the game opens the dialog over the map, and Close goes back to travel.
			m_harness.FrameAction = null;
			// Clearing FrameAction hands frames back to the controller manager, and the click
			// starts a trip.
			m_harness.Click(OnScreen(m_caravan.Travelling.GetReachableRoutes().First().Destination));
			var raiseEvent = GameHarness.Field<Action>(m_game, "m_generateEventAndShowOutcome");
			// Calls the game's own event routine until its dialog flag is set, for at most 1000
			// tries.
			for (int i = 0; i < 1000 && !IsOpen("m_isEventOutcomeOpenLastFrame"); i++)
			{
				raiseEvent();
			}

			var location = m_caravan.TravellingLocation;
			m_harness.Frames(2);
			// Two frames with the dialog open must leave the caravan where it is.
			Assert.AreEqual(location, m_caravan.TravellingLocation);
			m_harness.Click(CLOSE_EVENT);
			Assert.IsFalse(IsOpen("m_isEventOutcomeOpenLastFrame"));
			m_harness.Frames(1);
			// One frame after closing, the caravan moves on.
			Assert.AreNotEqual(location, m_caravan.TravellingLocation);
		}

		[Test]
		public void InsideKingdom_TradeBuyFoodAndInfluence_ThenClose()
		{
			var kingdom = m_caravan.Travelling.CurrentKingdom;
			m_harness.Click(OnScreen(kingdom));
			Assert.IsTrue(IsOpen("m_isInsideLastFrame"));
			Assert.Contains(Sound.EnterKingdom, m_harness.Sounds);

			var store = m_caravan.FoodGoldStore;
			// Each commodity slot lines up with the caravan's goods at the same index, and empty
			// slots are null.
			var commodities = m_caravan.RearrangeCurrentKingdomCommoditiesToMatchCaravan().ToArray();
			var inventory = m_caravan.Trading.Inventory.ToArray();
			// Picks the first slot with more than one unit in stock and one unit affordable; the
			// test takes it that such a slot exists.
			var i = Array.FindIndex(commodities, x => x != null && x.Quantity.CurrentValue > 1 && x.CalculatePriceForQuantity(1) <= store.Gold);
			var commodity = commodities[i];
			// Slots are 92 pixels apart from x = 46. Going by the asserts, +18 buys one, +63 sells
			// one, +43 at y 579 buys as much as affordable, and +43 at y 643 sells all. Example: i
			// = 2 gives 230, so buy-one is at (248, 611).
			var left = 46 + 92 * i;

			var gold = store.Gold;
			var price = commodity.CalculatePriceForQuantity(1);
			m_harness.Click(new Point(left + 18, 611));
			Assert.AreEqual(1, inventory[i].Quantity.CurrentValue);
			Assert.AreEqual(gold - price, store.Gold);

			gold = store.Gold;
			// The price is read again after the purchase, because the sale is checked against the
			// price at that moment.
			price = commodity.CalculatePriceForQuantity(1);
			m_harness.Click(new Point(left + 63, 611));
			Assert.AreEqual(0, inventory[i].Quantity.CurrentValue);
			Assert.AreEqual(gold + price, store.Gold);

			var stock = commodity.Quantity.CurrentValue;
			m_harness.Click(new Point(left + 43, 579));
			var bought = inventory[i].Quantity.CurrentValue;
			// Either the whole stock was bought, or one more unit would cost more than the gold
			// left.
			Assert.IsTrue(bought == stock || commodity.CalculatePriceForQuantity(bought + 1) > store.Gold);
			Assert.AreEqual(stock - bought, commodity.Quantity.CurrentValue);

			m_harness.Sounds.Clear();
			m_harness.Click(new Point(left + 43, 643));
			Assert.AreEqual(0, inventory[i].Quantity.CurrentValue);
			Assert.Contains(Sound.Money, m_harness.Sounds);

			var food = store.Food;
			gold = store.Gold;
			m_harness.Click(BUY_100_FOOD);
			Assert.AreEqual(food + 100, store.Food);
			// In this layout 100 food costs 75 gold.
			Assert.AreEqual(gold - 75, store.Gold);

			// The deposit makes influence affordable.
			store.Deposit(100000);
			m_harness.Click(INFLUENCE);
			Assert.IsTrue(kingdom.IsInfluenced);

			m_harness.Click(CLOSE_MARKET);
			// Two extra frames let the close take effect before the flags are read.
			m_harness.Frames(2);
			Assert.IsFalse(IsOpen("m_isInsideLastFrame"));
			Assert.IsFalse(m_caravan.IsInsideCurrentKingdom);
		}

		[Test]
		public void Upgrades_ClickCaravan_BuyUpToTheLimit_ThenClose()
		{
			OnScreen(m_caravan.TravellingLocation.X, m_caravan.TravellingLocation.Y);
			// The offset (95, 28) from the caravan's map point falls on its sprite.
			m_harness.Click(new Point(m_caravan.TravellingLocation.X + (int)Map.Transformation.M41 + 95, m_caravan.TravellingLocation.Y + (int)Map.Transformation.M42 + 28));
			Assert.IsTrue(IsOpen("m_isUpgradesOpenLastFrame"));
			Assert.Contains(Sound.EnterCaravan, m_harness.Sounds);

			m_caravan.FoodGoldStore.Deposit(100000);
			var upgrades = m_caravan.Upgrading.Upgrades.ToArray();
			var i = upgrades.Length - 1;
			var upgrade = upgrades[i];
			var gold = m_caravan.FoodGoldStore.Gold;
			// Clicks Limit + 1 times. The last click comes at the limit, and the asserts expect it
			// neither to add an upgrade nor to take gold.
			for (int n = 0; n <= upgrade.Quantity.Limit; n++)
			{
				// Upgrade slots are 130 pixels apart from x = 270, and +65 is the middle of a
				// slot.
				m_harness.Click(new Point(270 + 130 * i + 65, 310));
			}

			Assert.AreEqual(upgrade.Quantity.Limit, upgrade.Quantity.CurrentValue);
			Assert.AreEqual(gold - upgrade.Quantity.Limit * upgrade.CalculatePriceForQuantity(1), m_caravan.FoodGoldStore.Gold);

			m_harness.Click(CLOSE_UPGRADES);
			Assert.IsFalse(IsOpen("m_isUpgradesOpenLastFrame"));
		}

		[Test]
		public void Dialogs_RenderedWithInputSuppressed_IgnoreClicks()
		{
			var closed = 0;
			// Each view is paired with the window point of its close button.
			var dialogs = new Dictionary<IView, Point>
			{
				{ new InsideKingdomView(GameHarness.Content, m_harness.SpriteBatch, m_harness.Textures, m_harness.Mouse, () => closed++, m_caravan, m_kingdoms, m_harness.FrameContexts, m_harness), CLOSE_MARKET },
				{ new CaravanUpgradesView(GameHarness.Content, m_harness.SpriteBatch, m_harness.Textures, m_harness.Mouse, () => closed++, m_caravan, m_harness.FrameContexts, m_harness), CLOSE_UPGRADES },
				{ new EventOutcomeView(new WolfAttack(m_caravan), GameHarness.Content, m_harness.SpriteBatch, m_harness.Textures, m_harness.Mouse, () => closed++, m_caravan, m_harness.FrameContexts, m_harness), CLOSE_EVENT }
			};

			foreach (var dialog in dialogs)
			{
				// Drawn with suppressInput true, so the click on each close button must not call
				// its close action.
				m_harness.FrameAction = () => dialog.Key.Render(true, false);
				m_harness.Click(dialog.Value);
			}

			Assert.AreEqual(0, closed);
		}

		[Test]
		public void Victory_OnceEveryActiveKingdomIsInfluenced_ThenMenuAndANewGame()
		{
			// One kingdom other than the current one is disabled, and every kingdom still active
			// is then influenced.
			m_kingdoms.First(x => !x.Equals(m_caravan.Travelling.CurrentKingdom)).Disable();
			foreach (var kingdom in m_kingdoms.Where(x => x.IsActive))
			{
				kingdom.Influence();
			}

			// Two frames are enough for the game to switch to victory.
			m_harness.Frames(2);
			Assert.AreEqual(ControllerType.Victory, m_harness.Current.Type);
			Assert.Contains(Sound.Victory, m_harness.Sounds);

			m_harness.Click(CLOSE_FULL_SCREEN_DIALOG);
			Assert.AreEqual(ControllerType.Menu, m_harness.Current.Type);
			m_harness.Click(new Point(500, 295));
			Assert.AreEqual(ControllerType.Hints, m_harness.Current.Type);
		}

		[Test]
		public void Music_PlaysTheSongsOneAfterAnother()
		{
			// Waits up to 10 seconds, polling every 50 ms. That time covers both playback starting
			// and the queue moving to another song, since both loops share one deadline.
			var deadline = DateTime.Now.AddSeconds(10);
			while (MediaPlayer.State != MediaState.Playing && DateTime.Now < deadline)
			{
				System.Threading.Thread.Sleep(50);
			}

			var first = MediaPlayer.Queue.ActiveSong;
			Assert.IsNotNull(first);
			while (MediaPlayer.Queue.ActiveSong == first && DateTime.Now < deadline)
			{
				System.Threading.Thread.Sleep(50);
			}

			// The active song changed within the deadline, so the queue moved on to the next song.
			Assert.AreNotEqual(first, MediaPlayer.Queue.ActiveSong);

			// Once the player is disposed, the music stays stopped.
			GameHarness.StopMusic();
			// For two seconds the state is checked every 50 ms and must read Stopped each time.
			deadline = DateTime.Now.AddSeconds(2);
			while (DateTime.Now < deadline)
			{
				Assert.AreEqual(MediaState.Stopped, MediaPlayer.State);
				System.Threading.Thread.Sleep(50);
			}
		}
	}
}
