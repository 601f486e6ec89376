/*
 * Drives engine pieces through real Game runs and hand-built objects. RunGame points Console.In at
 * the given input before Game.Run, and InputGame logs, per frame, which Enter and A edges its
 * InputHandler reports. LogLevel and LogCamera write the order in which Level.Update calls its
 * hooks into one shared list, stamped with the static GameEngine timer. HighScoresState is checked
 * on its own for level unlocking. The frame-order test replaces the static GameEngine physics
 * engine, graphics engine and timer, and these stay set for any code sharing those fields.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using IxveRix;
using IxveRix.GameStates;
using IxveRix.GameSystem;
using IxveRix.Graphics;
using IxveRix.Input;
using IxveRix.Physics;

using Xunit;

namespace ObjectiveMoon3D.Tests
{
	/// <summary>
	/// Engine systems through the engine's own classes: level frame order, input edges, level unlocking.
	/// </summary>
	public class EngineSystemTests
	{
		#region Helpers

		/// <summary>
		/// A game with a device and an input handler that records the edges it reports each frame.
		/// </summary>
		private class InputGame : Game
		{
			/// <summary>
			/// Registered as a game component, so base.Update refreshes it before the edges are
			/// read each frame.
			/// </summary>
			public InputHandler Input;
			/// <summary>
			/// Each frame adds three letters: E for a fresh Enter press, H for Enter held, and A
			/// for a fresh A press on pad 0, with "-" otherwise.
			/// </summary>
			public List<string> Frames = new List<string>();

			public InputGame()
			{
				// Creating the GraphicsDeviceManager gives the game the GraphicsDevice that the
				// frame-order test builds its engines on.
				new GraphicsDeviceManager(this);
				Input = new InputHandler(this);
				Components.Add(Input);
			}

			protected override void Update(GameTime gameTime)
			{
				base.Update(gameTime);
				Frames.Add((Input.KeyboardState.WasKeyPressed(Keys.Enter) ? "E" : "-") +
					(Input.KeyboardState.IsHoldingKey(Keys.Enter) ? "H" : "-") +
					(Input.ButtonHandler.WasButtonPressed(0, Buttons.A) ? "A" : "-"));
			}
		}

		/// <summary>
		/// A camera that logs its per-frame update.
		/// </summary>
		private class LogCamera : Camera
		{
			public List<string> Log;

			public LogCamera(List<string> log, Viewport viewport)
				: base(true, new Vector3(0, 0, 100), Vector3.Zero, 45, viewport, 0, 0, viewport.Width, viewport.Height, 1, 1000, 1, 1)
			{
				Log = log;
			}

			/// <summary>
			/// Logs the timer instead of moving, so the log shows whether the camera ran before or
			/// after the timer was stepped.
			/// </summary>
			public override void Update()
			{
				Log.Add("camera " + GameEngine.GameTimer.CurrentTime);
			}
		}

		/// <summary>
		/// A level that logs its hooks.
		/// </summary>
		private class LogLevel : Level
		{
			public List<string> Log;

			/// <summary>
			/// One delegate serves for both init arguments; it must install a LogCamera as
			/// ActiveCamera, or the cast below throws.
			/// </summary>
			public LogLevel(initLevelMethodDelegate init)
				: base(init, init, 1)
			{
				// The level shares the camera's list, so level hooks and camera entries interleave
				// in one log.
				Log = ((LogCamera)ActiveCamera).Log;
			}

			protected override void UpdateMap() { Log.Add("map"); }
			protected override void UpdateMapAI(float dt) { Log.Add("mapAI"); }
			protected override void CheckCollisionBetweenAllObjects() { Log.Add("collisions " + GameEngine.GameTimer.CurrentTime); }
		}

		private static InputGame RunGame(string input)
		{
			// Console.In has to be replaced before Run; the input test shows one frame per line.
			Console.SetIn(new StringReader(input));
			InputGame game = new InputGame();
			game.Run();
			return game;
		}

		#endregion

		[Fact]
		public void LevelUpdateRunsMapAICollisionsCameraThenTimer()
		{
			InputGame game = RunGame("");
			GraphicsDevice device = game.GraphicsDevice;
			GameEngine.PhysicsEngine = new PhysicsEngine(new Vector3(0, -9.8f, 0), true, 0.99f, 0.95f, 5);
			GameEngine.GraphicsEngine = new GraphicsEngine(device, game.Content);
			GameEngine.GraphicsEngine.Lights = new Light[2];
			GameEngine.GraphicsEngine.Lights[0] = new Light("Spot", new Vector4(1, 1, 1, 1), new Vector4(1, 1, 1, 1), new Vector4(0, 0, 0, 1), 0.005f, Vector3.Up, Vector3.Down, 10, 40, 1);
			GameEngine.GraphicsEngine.Lights[1] = new Light("Point", new Vector4(1, 1, 1, 1), new Vector4(1, 1, 1, 1), new Vector4(0, 0, 0, 1), 0.15f, Vector3.Up);
			GameEngine.GameTimer = new GameTimer(-1);
			// Starting at 100 lets the log tell whether collisions and the camera read the time
			// before the 0.5 step is taken off.
			GameEngine.GameTimer.CurrentTime = 100;

			LogLevel level = new LogLevel(delegate(Level l)
			{
				l.Cameras = new Camera[] { new LogCamera(new List<string>(), device.Viewport) };
				l.ActiveCamera = l.Cameras[0];
				l.PhysicsObjectsList = new List<PhysicsObject>();
				l.ObjectsList = new List<GameObject>();
			});
			level.Update(0.5f);

			// Map, map AI, collisions and camera all run at time 100, and only then does the timer
			// drop by dt to 99.5.
			Assert.Equal(new[] { "map", "mapAI", "collisions 100", "camera 100" }, level.Log);
			Assert.Equal(99.5f, GameEngine.GameTimer.CurrentTime);
		}

		[Fact]
		public void InputReportsAPressOnlyOnTheFrameItGoesDown()
		{
			InputGame game = RunGame("Keys.Enter Buttons.A\nKeys.Enter Buttons.A\n\nKeys.Enter\n");

			// Enter and A held on two frames count as pressed only on the first; the blank third
			// line releases them, so Enter on the fourth frame is a fresh press again.
			Assert.Equal(new[] { "E-A", "-H-", "---", "E--" }, game.Frames);
		}

		[Fact]
		public void LevelsUnlockUpToTheLevelReachedAndStayUnlocked()
		{
			// Only level 1 is open at first.
			HighScoresState scores = new HighScoresState(11, 10);
			Assert.False(scores.GetLevelData(1).Locked);
			Assert.True(scores.GetLevelData(2).Locked);

			// Reaching level 4 opens levels 2 to 4, and a lower value set afterwards does not
			// close them again.
			scores.LevelReached = 4;
			scores.LevelReached = 1;

			Assert.False(scores.GetLevelData(2).Locked);
			Assert.False(scores.GetLevelData(3).Locked);
			Assert.False(scores.GetLevelData(4).Locked);
			Assert.True(scores.GetLevelData(5).Locked);
		}
	}
}
