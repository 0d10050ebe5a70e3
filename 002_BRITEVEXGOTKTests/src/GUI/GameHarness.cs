using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using NUnit.Framework;
using BRITEVEX.GOTK.Core.Utilities.GOTKRandom;
using BRITEVEX.GOTK.GUI;
using BRITEVEX.GOTK.GUI.AudioResources;
using BRITEVEX.GOTK.GUI.Controllers;
using BRITEVEX.GOTK.GUI.FrameContexts;
using BRITEVEX.GOTK.GUI.Input;
using BRITEVEX.GOTK.GUI.SoundEffectsPlayback;
using BRITEVEX.GOTK.GUI.Textures;
using BRITEVEX.GOTK.GUI.UI.SpriteBatches;

namespace BRITEVEX.GOTK.Tests.GUI
{
	/// <summary>
	/// Joins the game's controllers as the game does, on the game's real GraphicsDevice and
	/// content, but with a scripted mouse, a recorded exit and recorded sounds.
	/// </summary>
	internal sealed class GameHarness : ISoundPlayer
	{
		private static GOTKGame s_game;

		private readonly IControllerManager m_manager;
		private readonly ISoundPlayer m_soundPlayer;
		private MouseState m_mouse;

		internal readonly FrameContextFactory FrameContexts = new FrameContextFactory();
		internal readonly IMouseStateProvider Mouse;
		internal readonly IGOTKSpriteBatch SpriteBatch;
		internal readonly AllTextures Textures;

		internal IController Current = NullController.Instance;

		/// <summary>
		/// What a frame runs: the controller manager, as in the game, unless a test draws a view
		/// of its own.
		/// </summary>
		internal System.Action FrameAction;
		internal bool HasExited;
		internal readonly List<Sound> Sounds = new List<Sound>();

		internal GameHarness()
		{
			if (s_game == null)
			{
				s_game = new GOTKGame();
				s_game.RunOneFrame();
			}

			m_soundPlayer = new SoundPlayer(new Effects(s_game.Content));
			Mouse = new MouseStateProvider(() => m_mouse, FrameContexts, () => true);
			SpriteBatch = Field<IGOTKSpriteBatch>(s_game, "m_spriteBatch");
			Textures = Field<AllTextures>(s_game, "m_textures");
			m_manager = new ControllerManager(FrameContexts, s_game.Content, SpriteBatch, Textures, Mouse, () => HasExited = true, this);
			Frames(2);
		}

		internal static ContentManager Content
		{
			get { return s_game.Content; }
		}

		/// <summary>
		/// Stops the music, whose worker thread would otherwise keep the test run alive.
		/// </summary>
		internal static void StopMusic()
		{
			if (s_game != null)
			{
				Field<System.IDisposable>(s_game, "m_musicPlayer").Dispose();
			}
		}

		void ISoundPlayer.Play(Sound sound)
		{
			Sounds.Add(sound);
			m_soundPlayer.Play(sound);
		}

		internal void Frames(int count)
		{
			for (int i = 0; i < count; i++)
			{
				FrameContexts.Advance();
				if (FrameAction != null)
				{
					FrameAction();
				}
				else
				{
					Current = m_manager.ExecuteAndReturn(Current);
				}
			}
		}

		internal void MoveTo(Point point)
		{
			m_mouse = new MouseState(point.X, point.Y, 0, ButtonState.Released, ButtonState.Released, ButtonState.Released, ButtonState.Released, ButtonState.Released);
			Frames(2);
		}

		/// <summary>
		/// Presses and releases the left button at a point of the window, a frame for each state.
		/// </summary>
		internal void Click(Point point)
		{
			MoveTo(point);
			m_mouse = new MouseState(point.X, point.Y, 0, ButtonState.Pressed, ButtonState.Released, ButtonState.Released, ButtonState.Released, ButtonState.Released);
			Frames(1);
			MoveTo(point);
		}

		/// <summary>
		/// Reads a private field of the game's own objects.
		/// </summary>
		internal static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}
	}

	[SetUpFixture]
	internal sealed class GameSetUp
	{
		[OneTimeTearDown]
		public void TearDown()
		{
			GameHarness.StopMusic();

			// Hovering a kingdom steps the shared random generator, which then draws up to 99
			// extra numbers a call; stepping it round to zero keeps the other tests' speed.
			while (GameHarness.Field<long>(GOTKRandom.Instance, "m_stepValue") != 0)
			{
				GOTKRandom.Instance.IncrementStepValue();
			}
		}
	}
}
