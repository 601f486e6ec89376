using System;
using System.IO;
using System.Linq;

using GameEngine3D;
using GameEngine3D.ObjectiveMoon3DSystem;
using GameEngine3D.ObjectiveMoon3DSystem.Characters;

using IxveRix.GameSystem;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;

using Xunit;

using OM3D = GameEngine3D.ObjectiveMoon3DSystem.ObjectiveMoon3D;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObjectiveMoon3D.Tests
{
	/// <summary>
	/// Runs Game1 as Program does, fed with frames of input; the game keeps static state, so one run at a time.
	/// </summary>
	public class GameRun : Game1
	{
		#region Fields
		readonly Action inspect;
		readonly Action<int> beforeFrame;
		int frame;
		#endregion

		#region Constructor
		GameRun(Action inspect, Action<int> beforeFrame)
		{
			this.inspect = inspect;
			this.beforeFrame = beforeFrame;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The game being played.
		/// </summary>
		public static OM3D Game
		{
			get { return (OM3D)GameEngine.thisGame; }
		}

		/// <summary>
		/// The current level, as a gameplay level.
		/// </summary>
		public static OM3DLevel Level
		{
			get { return (OM3DLevel)Game.CurrentLevel; }
		}

		/// <summary>
		/// The player's ship.
		/// </summary>
		public static MainCharacter Ship
		{
			get { return Game.mainCharacter; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Calls the test's hook with the frame number (from 1) before the frame's update.
		/// </summary>
		protected override void Update(GameTime gameTime)
		{
			if (beforeFrame != null)
			{
				beforeFrame(++frame);
			}

			base.Update(gameTime);
		}

		/// <summary>
		/// Lets the test read the game's state at the end of the input, before the game disposes of it.
		/// </summary>
		protected override void UnloadContent()
		{
			if (inspect != null)
			{
				inspect();
			}

			base.UnloadContent();
		}

		/// <summary>
		/// Plays the input (one line a frame) and returns what the game printed.
		/// The storage device is a fresh folder unless dataHome names one.
		/// </summary>
		public static string Play(string input, Action inspect = null, string dataHome = null, Action<int> beforeFrame = null)
		{
			TextReader oldIn = Console.In;
			TextWriter oldOut = Console.Out;
			StringWriter output = new StringWriter();
			string oldHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME"), home = dataHome ?? NewDataHome();
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
			Console.SetIn(new StringReader(input));
			Console.SetOut(output);
			try
			{
				using (GameRun game = new GameRun(inspect, beforeFrame))
				{
					game.Run();
				}
			}
			finally
			{
				Console.SetIn(oldIn);
				Console.SetOut(oldOut);
				Environment.SetEnvironmentVariable("XDG_DATA_HOME", oldHome);
				// a storage folder of the run's own goes with it
				if (dataHome == null)
					Directory.Delete(home, true);
			}

			return output.ToString();
		}

		/// <summary>
		/// Plays as Play does, in the full game (the test's own licence), then restores the trial.
		/// </summary>
		public static string PlayFull(string input, Action inspect = null, string dataHome = null, Action<int> beforeFrame = null)
		{
			Guide.SimulateTrialMode = false;
			try
			{
				return Play(input, inspect, dataHome, beforeFrame);
			}
			finally
			{
				Guide.SimulateTrialMode = true;
			}
		}

		/// <summary>
		/// The last display line of the output.
		/// </summary>
		public static string LastFrame(string output)
		{
			return output.Split('\n').Last(line => line.StartsWith("frame "));
		}

		/// <summary>
		/// An empty folder for the storage device.
		/// </summary>
		public static string NewDataHome()
		{
			string path = Path.Combine(Path.GetTempPath(), "om3d-tests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(path);
			return path;
		}

		/// <summary>
		/// The frames that pass the intro screen with Start on player one's pad.
		/// </summary>
		public const string PressStart = "x5\nButtons.Start\nx5\n";

		/// <summary>
		/// Start, then New Game and the camera's glide to the level picker.
		/// </summary>
		public const string ToPicker = PressStart + "Buttons.A\nx70\n";

		/// <summary>
		/// Then Start on the picker's first level (Beginner).
		/// </summary>
		public const string ToLevel1 = ToPicker + "Buttons.A\n";
		#endregion
	}
}
