using System;
using System.IO;

using GameEngine3D;

using Xunit;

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
		#endregion

		#region Constructor
		GameRun(Action inspect)
		{
			this.inspect = inspect;
		}
		#endregion

		#region Methods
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
		public static string Play(string input, Action inspect = null, string dataHome = null)
		{
			TextReader oldIn = Console.In;
			TextWriter oldOut = Console.Out;
			StringWriter output = new StringWriter();
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome ?? NewDataHome());
			Console.SetIn(new StringReader(input));
			Console.SetOut(output);
			try
			{
				using (GameRun game = new GameRun(inspect))
				{
					game.Run();
				}
			}
			finally
			{
				Console.SetIn(oldIn);
				Console.SetOut(oldOut);
			}

			return output.ToString();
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
		#endregion
	}
}
