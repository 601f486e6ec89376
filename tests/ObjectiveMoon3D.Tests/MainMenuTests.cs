/*
 * Drives the main menu through scripted pad and keyboard input and checks which item ends up
 * chosen, where the menu camera sits, which sounds play and which textures are in the last drawn
 * frame. Each test builds an input script from GameRun helpers plus the local Press helper, then
 * runs it with GameRun.Play. A callback reads menu or game state during the run. Tests that need
 * particular saved scores or settings pass a fresh data home to Play, and the level picker test
 * writes a HighScores.xml there first.
 */
using System.IO;
using System.Xml.Serialization;

using GameEngine3D.ObjectiveMoon3DSystem;
using GameEngine3D.ObjectiveMoon3DSystem.Characters;

using IxveRix.GameStates;
using IxveRix.GameSystem;

using Microsoft.Xna.Framework;

using Xunit;


namespace ObjectiveMoon3D.Tests
{
	/// <summary>
	/// The main menu after Start: moving and choosing, level picker, Instructions, Settings, Credits, Exit, and the trial offers.
	/// </summary>
	public class MainMenuTests
	{
		#region Harness

		/// <summary>
		/// Casting CurrentLevel throws if the game has left the menu, so callbacks that read this
		/// must only run while the menu is the current level.
		/// </summary>
		static OM3DMainMenu Menu
		{
			get { return (OM3DMainMenu)GameRun.Game.CurrentLevel; }
		}

		static int Count(string output, string text)
		{
			// Splitting on the text leaves one more piece than there are matches, so "a|b|c" split
			// on "|" gives 3 pieces and 2 matches.
			return output.Split(text).Length - 1;
		}

		/// <summary>Pressing a pad button for one frame, then releasing it.</summary>
		static string Press(string button, int times = 1)
		{
			// An empty line follows each button so the button is released before the next press,
			// and each press counts once.
			string lines = "";
			for (int i = 0; i < times; i++)
				lines += button + "\n\n";
			return lines;
		}

		#endregion

		/// <summary>
		/// The inputs show the menu order: level picker, then Instructions, Settings, Credits and
		/// Exit. Three downs and one up leave a net two steps, which is Settings. In the second
		/// case the keyboard steps a net one, which is Instructions. Each screen has its own camera
		/// position.
		/// </summary>
		[Theory]
		[InlineData("Buttons.DPadDown\n\nButtons.LeftThumbstickDown\n\nButtons.DPadDown\n\nButtons.LeftThumbstickUp\n\nButtons.A\nx70\n",
			OM3DMainMenu.MenuItemType.SETTINGS, 0f, -628f)]
		[InlineData("GamePad.Disconnected Keys.Down\nGamePad.Disconnected\nGamePad.Disconnected Keys.Down\nGamePad.Disconnected\n" +
			"GamePad.Disconnected Keys.Up\nGamePad.Disconnected\n" +
			"GamePad.Disconnected Keys.Enter\nGamePad.Disconnected x70\n", OM3DMainMenu.MenuItemType.INSTRUCTIONS, 800f, 0f)]
		public void PadAndKeyboardMoveThroughMenuAndChoose(string input, OM3DMainMenu.MenuItemType chosen, float x, float y)
		{
			OM3DMainMenu.MenuItemType selected = OM3DMainMenu.MenuItemType.MAIN;
			Vector3 camera = Vector3.Zero;
			string output = GameRun.Play(GameRun.PressStart + input, () =>
			{
				selected = Menu.selectedMenuItem;
				camera = Menu.ActiveCamera.Position;
			});

			Assert.Equal(chosen, selected);
			Assert.Equal(new Vector3(x, y, 760), camera);
			Assert.Contains("sound: menuitem\n", output);
			Assert.Contains("sound: menuitem_selected", output);
			Assert.Contains(@"Textures\HUD\Messages\Select", GameRun.LastFrame(output));
		}

		[Fact]
		public void LevelPickerBrowsesLocksScoresAndDifficulty()
		{
			string home = GameRun.NewDataHome();
			// Only the first three entries are unlocked. Each entry holds two rows of ten names
			// and times, and the Ann and Bob entries show that the rows follow the difficulty.
			LevelData[] levels = new LevelData[11];
			for (int i = 0; i < levels.Length; i++)
			{
				levels[i] = new LevelData();
				levels[i].Locked = i > 2;
				levels[i].Names = new string[][] { new string[10], new string[10] };
				levels[i].Times = new float[][] { new float[10], new float[10] };
			}
			levels[2].Names[0][0] = "Ann";
			levels[2].Names[1][0] = "Bob";
			Directory.CreateDirectory(Path.Combine(home, "ObjectiveMoon3D"));
			using (FileStream stream = File.Create(Path.Combine(home, "ObjectiveMoon3D", "HighScores.xml")))
			{
				new XmlSerializer(typeof(LevelData[])).Serialize(stream, levels);
			}

			// One step right from the picker's first level shows Level02, whose scores come from
			// levels[2]. Two steps reach Level03, and levels[3] is locked.
			string atLevel2 = GameRun.Play(GameRun.ToPicker + Press("Buttons.DPadRight"), null, home);
			string advanced = GameRun.Play(GameRun.ToPicker + Press("Buttons.RightThumbstickRight") + Press("Buttons.X"), null, home);
			string atLevel3 = GameRun.Play(GameRun.ToPicker + Press("Buttons.DPadRight", 2), null, home);
			// Stepping past each end must clamp rather than wrap. Twelve lefts must stop on
			// Level01, so one more right ends on Level02, and the output must reach Level09 on the
			// way.
			string pastEnds = GameRun.Play(GameRun.ToPicker + Press("Buttons.DPadRight", 12) + Press("Buttons.DPadLeft") +
				Press("Buttons.RightThumbstickLeft", 12) + Press("Buttons.DPadRight"), null, home);

			Assert.Contains(@"ScreenShots\Level02", GameRun.LastFrame(atLevel2));
			Assert.DoesNotContain("LockedLevel", GameRun.LastFrame(atLevel2));
			Assert.Contains("\"Ann", GameRun.LastFrame(atLevel2));
			Assert.Contains(@"GameDifficulty\Beginner", GameRun.LastFrame(atLevel2));
			Assert.Contains("\"Bob", GameRun.LastFrame(advanced));
			Assert.Contains(@"GameDifficulty\Advanced", GameRun.LastFrame(advanced));
			Assert.Contains(@"ScreenShots\LockedLevelTrialMode", GameRun.LastFrame(atLevel3));
			Assert.Contains(@"ScreenShots\Level09", pastEnds);
			Assert.Contains(@"ScreenShots\Level02", GameRun.LastFrame(pastEnds));
		}

		[Fact]
		public void ToggleDifficultySetsPlayerAndScoreboard()
		{
			int difficulty = -1, shipDifficulty = -1, entries = -1;
			// X toggles between two difficulties, so three presses go 0→1→0→1. The game, the ship
			// and the high-score table must all end at index 1.
			GameRun.Play(GameRun.ToPicker + Press("Buttons.X", 3), () =>
			{
				difficulty = GameRun.Game.CurrentDifficulty.Index;
				shipDifficulty = GameRun.Ship.Difficulty.Index;
				entries = GameEngine.HighScoresEngine.EntriesIndex;
			});

			Assert.Equal(1, difficulty);
			Assert.Equal(1, shipDifficulty);
			Assert.Equal(1, entries);
		}

		[Fact]
		public void StartDoesNotEnterALockedLevel()
		{
			bool inMenu = false;
			// Without a prepared data home the level one step right is locked, as
			// TrialBannersShowOnlyInTrial also expects, so pressing A there must keep the menu
			// current.
			GameRun.Play(GameRun.ToPicker + Press("Buttons.DPadRight") + Press("Buttons.A") + "x70\n", () => inMenu = GameRun.Game.CurrentLevel is OM3DMainMenu);

			Assert.True(inMenu);
		}

		[Fact]
		public void InstructionsPracticeShipMoreInfoAndBack()
		{
			AreaItem shield = null;
			float before = 0, after = 0;
			OM3DMainMenu.MenuItemType moreInfo = 0, back = 0, last = 0;
			string input = GameRun.PressStart + Press("Buttons.DPadDown") + Press("Buttons.A") + "x70\n" +
				"Buttons.RightTrigger x60\nx30\n" + Press("Buttons.DPadUp") + Press("Buttons.A") + "x70\n" +
				Press("Buttons.A") + "x70\n" + Press("Buttons.A") + "x70\n";
			// This per-frame callback skips the first frames, before the menu is the current level
			// and Menu would fail its cast.
			string output = GameRun.Play(input, null, null, frame =>
			{
				if (frame < 12)
					return;
				shield = Menu.areas[1].Items[3];
				last = Menu.selectedMenuItem;
				// Frames 86 and 146 bracket the sixty frames of RightTrigger, so the practice ship
				// must have risen in between.
				if (frame == 86)
					before = GameRun.Ship.Position.Y;
				else if (frame == 146)
					after = GameRun.Ship.Position.Y;
				else if (frame > 146 && frame < 176)
				{
					// For frames 147 to 175 the ship is pinned on the shield item with no
					// velocity. The asserts then require the item to stay active and no
					// shield_item sound to play.
					GameRun.Ship.RigidBody.Position = shield.Position;
					GameRun.Ship.RigidBody.Velocity = Vector3.Zero;
				}
				else if (frame == 250)
					moreInfo = last;
				else if (frame == 322)
					back = last;
			});

			Assert.True(after > before);
			Assert.True(shield.Active);
			Assert.DoesNotContain("shield_item", output);
			Assert.Equal(OM3DMainMenu.MenuItemType.MOREINFO, moreInfo);
			Assert.Equal(OM3DMainMenu.MenuItemType.INSTRUCTIONS, back);
			Assert.Equal(OM3DMainMenu.MenuItemType.MAIN, last);
		}

		[Fact]
		public void SettingsVolumesFollowSticksAndKeysAndStayAfterBack()
		{
			string home = GameRun.NewDataHome();
			float effects = 0, music = 0, tracker = 0;
			OM3DMainMenu.MenuItemType selected = 0;
			// Settings is two steps down. The sticks and the keyboard arrows change the effects
			// and music volumes, and the expected values are 0.81 and 0.19.
			string input = GameRun.PressStart + Press("Buttons.DPadDown", 2) + Press("Buttons.A") + "x70\n" +
				"Buttons.LeftThumbstickLeft x20\nButtons.RightThumbstickLeft x30\n" +
				"GamePad.Disconnected Keys.LeftControl\nGamePad.Disconnected Keys.LeftControl Keys.Right\nGamePad.Disconnected\n" +
				"GamePad.Disconnected Keys.Left\nGamePad.Disconnected\n" + Press("Buttons.A") + "x70\n";
			string output = GameRun.Play(input, () =>
			{
				effects = GameEngine.SoundEngine.GetVolume("Default");
				music = GameEngine.SoundEngine.GetVolume("Music");
				tracker = Menu.areas[4].Items[1].Position.X;
				selected = Menu.selectedMenuItem;
			}, home);

			Assert.Equal(0.81f, effects, 3);
			Assert.Equal(0.19f, music, 3);
			// The tracker's X is linear in the effects volume, from -56 at 0 to 317 at 1. At 0.81
			// that gives -56 + 302.13 = 246.13.
			Assert.Equal(-56f + 373f * 0.81f, tracker, 1);
			Assert.Equal(OM3DMainMenu.MenuItemType.MAIN, selected);
			Assert.Contains("sound: enemy_laser", output);
			// The file must exist in the fresh data home after leaving Settings.
			Assert.True(File.Exists(Path.Combine(home, "ObjectiveMoon3D", "HighScores.xml")));
		}

		[Theory]
		[InlineData("Buttons.DPadDown\n\nButtons.DPadDown\n\nButtons.DPadDown\n\nButtons.A\nx70\n", -800f, 0f)]
		[InlineData("Buttons.A\nx70\nButtons.DPadDown\n\n", 0f, 628f)]
		public void CreditsAndLevelPickerBackToTitle(string toScreen, float x, float y)
		{
			Vector3 camera = Vector3.Zero, title = Vector3.Zero;
			OM3DMainMenu.MenuItemType selected = 0;
			string input = GameRun.PressStart + toScreen;
			// The first run stops on the target screen to record its camera position. The second
			// run adds A and must end back at the title camera.
			GameRun.Play(input, () => camera = Menu.ActiveCamera.Position);
			string output = GameRun.Play(input + Press("Buttons.A") + "x70\n", () =>
			{
				title = Menu.ActiveCamera.Position;
				selected = Menu.selectedMenuItem;
			});

			Assert.Equal(new Vector3(x, y, 760), camera);
			Assert.Equal(new Vector3(0, 0, 760), title);
			Assert.Equal(OM3DMainMenu.MenuItemType.MAIN, selected);
			Assert.DoesNotContain("ScreenShots", GameRun.LastFrame(output));
		}

		[Fact]
		public void ExitClosesGame()
		{
			// Exit is four steps down. The three ups after choosing it must make no sound.
			string output = GameRun.Play(GameRun.PressStart + Press("Buttons.DPadDown", 4) + Press("Buttons.A") + Press("Buttons.DPadUp", 3) + "x60\n");

			// The trailing newline keeps menuitem_selected lines out of the count.
			Assert.Equal(4, Count(output, "sound: menuitem\n"));
			Assert.EndsWith("sound: menuitem_selected\n", output);
		}

		[Fact]
		public void TrialBuyOfferAsksForLive()
		{
			string output = GameRun.Play(GameRun.PressStart + Press("Buttons.Back") + "x130\n" +
				"GamePad.Disconnected Keys.Escape\nGamePad.Disconnected x5\n");

			// The Live account request must appear after some earlier output. A buy offer must
			// then show again after it, and the final frame must show only the request.
			int askPad = output.IndexOf("XboxLiveAccReq");
			int offerAgain = output.IndexOf("BuyFullVersion", askPad);
			Assert.True(askPad > 0 && offerAgain > askPad);
			Assert.Contains("XboxLiveAccReq", GameRun.LastFrame(output));
			Assert.DoesNotContain("BuyFullVersion", GameRun.LastFrame(output));
		}

		[Fact]
		public void TrialGalleryBrowsesScreenshotsAndRestoresPicker()
		{
			OM3DMainMenu.MenuItemType selected = 0;
			// Y opens the gallery on GameScreenshot01. Two rights reach 03, and three lefts stop
			// at 01, so one right ends on 02.
			string gallery = GameRun.ToPicker + Press("Buttons.Y") + Press("Buttons.DPadRight", 2) + Press("Buttons.RightThumbstickLeft", 3) +
				Press("Buttons.RightThumbstickRight");
			string browsed = GameRun.Play(gallery);
			// Y again closes the gallery and leaves the picker on Level01.
			string closed = GameRun.Play(gallery + Press("Buttons.Y"), () => selected = Menu.selectedMenuItem);

			Assert.Contains(@"GameScreenshots\GameScreenshot03", browsed);
			Assert.Contains(@"GameScreenshots\GameScreenshot02", GameRun.LastFrame(browsed));
			Assert.DoesNotContain("GameScreenshot", GameRun.LastFrame(closed));
			Assert.Contains(@"ScreenShots\Level01", GameRun.LastFrame(closed));
			Assert.Equal(OM3DMainMenu.MenuItemType.LEVELPICKER, selected);
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void TrialBannersShowOnlyInTrial(bool trial)
		{
			string input = GameRun.ToPicker + Press("Buttons.DPadRight") + Press("Buttons.Y");
			// PlayFull runs without trial mode. The locked level then uses its plain image instead
			// of the trial one, and no banners or gallery appear.
			string output = trial ? GameRun.Play(input) : GameRun.PlayFull(input);

			string frame = GameRun.LastFrame(output);
			Assert.Equal(trial, frame.Contains("UnlockFullGame"));
			Assert.Equal(trial, frame.Contains("BuyFullVersion"));
			Assert.Equal(trial, frame.Contains("GameScreenshot01"));
			Assert.Equal(trial, output.Contains(@"ScreenShots\LockedLevelTrialMode"));
			Assert.Equal(!trial, output.Contains(@"ScreenShots\LockedLevel ("));
		}
	}
}
