/*
 * Plays the intro's frames twice, once with Start on player one's pad and once with keys only, and
 * reads the main menu HUD, the signed-in gamer and the current level at the end of the input.
 */
using GameEngine3D.ObjectiveMoon3DSystem;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;

using Xunit;

namespace ObjectiveMoon3D.Tests
{
	/// <summary>
	/// The start: intro screen, Start, sign-in, storage device and the main menu.
	/// </summary>
	public class GameStartTests
	{
		[Fact]
		public void StartPassesIntroSignsInAndRunsMainMenu()
		{
			bool introShown = true, signedIn = false, inMenu = false;
			string output = GameRun.Play(GameRun.PressStart, () =>
			{
				// Element 0 of the opaque main menu elements stands for the intro screen here:
				// inactive means it was passed.
				introShown = GameRun.Game.hudMainMenu.ElementsOpaque[0].Active;
				signedIn = Gamer.SignedInGamers[PlayerIndex.One] != null;
				inMenu = GameRun.Game.CurrentLevel is OM3DMainMenu;
			});

			Assert.Contains(@"Textures\HUD\Messages\IntroScreen", output);
			Assert.False(introShown);
			Assert.True(signedIn);
			Assert.True(inMenu);
		}

		[Fact]
		public void KeyboardAloneDoesNotPassIntro()
		{
			bool introShown = false;
			// Enter and Space each take one frame, and no pad button is pressed at all.
			GameRun.Play("x5\nKeys.Enter\nKeys.Space\nx5\n", () =>
			{
				introShown = GameRun.Game.hudMainMenu.ElementsOpaque[0].Active;
			});

			Assert.True(introShown);
		}
	}
}
