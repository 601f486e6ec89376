namespace ObjectiveMoon3D.Tests
{
	public partial class ItemsScratch
	{
		[Xunit.Fact]
		public void GoToEachLevel()
		{
			string home = GameRun.NewDataHome();
			string input = GameRun.PressStart + "Buttons.A\nx70\nButtons.A\n";
			for (int i = 1; i <= 10; i++) input += "x30\nKeys.M\n";
			Microsoft.Xna.Framework.GamerServices.Guide.SimulateTrialMode = false;
			try
			{
				GameRun.Play(input + "x10\n", null, home);
				for (int n = 1; n <= 10; n++)
				{
					string inp = GameRun.PressStart + "Buttons.A\nx70\n";
					for (int k = 1; k < n; k++) inp += "Buttons.DPadRight\n\n";
					inp += "Buttons.A\nx60\n";
					int idx = -1;
					string o = GameRun.Play(inp, () => idx = IxveRix.GameSystem.GameEngine.thisGame.CurrentLevel.Index, home);
					Xunit.Assert.Equal(n, idx);
				}
			}
			finally { Microsoft.Xna.Framework.GamerServices.Guide.SimulateTrialMode = true; }
		}
	}
}
