/*
 * Drives levels through a frame hook made of chained steps: each step is a closure polled every
 * frame until it reports done. Take and HoldBeside pin the ship's rigid body each frame so the
 * game's own pickups and timers act on it, while the statics place and taken carry the last found
 * area and item from one step to the next. The tests read the ship, the game clock, the lights and
 * the high-score engine, look for sound cues and drawn strings in the printed output, and give
 * some runs a shared storage folder to see what is saved and kept for a second run.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

using GameEngine3D.ObjectiveMoon3DSystem;
using GameEngine3D.ObjectiveMoon3DSystem.Characters;

using IxveRix.GameSystem;

using Microsoft.Xna.Framework;

using Xunit;

namespace ObjectiveMoon3D.Tests
{
	/// <summary>
	/// Items, level completion and progression (trial and full game), high scores, and their sounds.
	/// </summary>
	public class ItemsProgressionTests
	{
		#region Harness

		/// <summary>
		/// A frame hook running the steps in turn: a step returns true when done, and the next one starts in the same frame.
		/// </summary>
		static Action<int> Steps(params Func<bool>[] steps)
		{
			// i lives in the closure, so one hook serves one run: finished steps are never called
			// again, and a step that returns false is polled again next frame.
			int i = 0;
			return frame =>
			{
				// Do steps always return true, so a Do after a finished wait runs in that same
				// frame.
				while (i < steps.Length && steps[i]())
					i++;
			};
		}

		static Func<bool> Do(Action action)
		{
			return () => { action(); return true; };
		}

		/// <summary>
		/// Done on the call after count calls: Frames(30) waits 30 frames and finishes on the 31st,
		/// and each call to Frames makes its own counter.
		/// </summary>
		static Func<bool> Frames(int count)
		{
			int n = 0;
			return () => ++n > count;
		}

		static Func<bool> InLevel(int index)
		{
			// Levels[0] is the main menu the game returns to, and index 1 is the first gameplay
			// level.
			return () => GameRun.Game.CurrentLevel == GameRun.Game.Levels[index];
		}

		/// <summary>
		/// The area of the item last found, and the item last taken.
		/// </summary>
		static Area place;
		static AreaItem taken;

		/// <summary>
		/// The first active item of that name in the current level (its area in place).
		/// </summary>
		static AreaItem Find(string name)
		{
			// Areas are searched in order, and one whose Items is null is skipped; with no active
			// match this returns null and place keeps its last value.
			foreach (Area area in GameRun.Level.areas)
				if (area.Items != null)
					foreach (AreaItem item in area.Items)
						if (item.Name == name && item.Active)
						{
							place = area;
							return item;
						}
			return null;
		}

		/// <summary>
		/// Keeps the ship on the first item of that name, where the level put it, until the game has handed it over
		/// (taken by default: inactive).
		/// </summary>
		static Func<bool> Take(string name, Func<AreaItem, bool> taken = null)
		{
			// The item is looked up on the first poll only, which also sets the static taken;
			// later polls keep the same object once it goes inactive.
			AreaItem item = null;
			return () =>
			{
				if (item == null)
					item = ItemsProgressionTests.taken = Find(name);
				// A custom test lets an item that stays active, such as a door switch, finish by
				// another sign.
				if (taken != null ? taken(item) : !item.Active)
					return true;
				Hold(item.Position);
				return false;
			};
		}

		/// <summary>
		/// Holds the ship still at a place.
		/// </summary>
		static void Hold(Vector3 position)
		{
			GameRun.Ship.RigidBody.Position = position;
			GameRun.Ship.RigidBody.Velocity = Vector3.Zero;
		}

		/// <summary>
		/// Holds the ship for some frames beside the centre of place, in view of the area but off its items.
		/// </summary>
		static Func<bool> HoldBeside(int frames)
		{
			int n = 0;
			return () =>
			{
				// 60 units along X from the area's centre; place must already be set by an earlier
				// Find.
				Hold(place.Position + new Vector3(60, 0, 0));
				return ++n > frames;
			};
		}

		/// <summary>
		/// The laser door wired to a door switch (a public field of an internal class).
		/// </summary>
		static AreaEnemy Door(AreaItem doorSwitch)
		{
			// GetField with no binding flags finds only public fields, which is why a public field
			// can be read here even though its class is internal.
			return (AreaEnemy)doorSwitch.GetType().GetField("door").GetValue(doorSwitch);
		}

		static float Clock
		{
			get { return GameEngine.GameTimer.CurrentTime; }
		}

		/// <summary>Level 1 in Advanced (X in the picker): damage not halved.</summary>
		const string ToLevel1Advanced = GameRun.ToPicker + "Buttons.X\n\nButtons.A\n";

		/// <summary>Pause menu: Start, down twice to Main menu, A; the main menu opens on the level picker.</summary>
		const string PauseToPicker = "Buttons.Start\n\nButtons.DPadDown\n\nButtons.DPadDown\n\nButtons.A\nx10\n";

		#endregion

		#region Items

		[Fact]
		public void HealthFuelBatteryAndTimeItemsRefillTheShipAndAddTime()
		{
			// gained[i] is the clock change across taking item i, in the order health, fuel,
			// battery, time.
			float[] gained = new float[4];
			int health = 0;
			float fuel = 0, battery = 0, phi = 0, clock = 0;
			MainCharacter ship = null;
			// Each call makes a new step; Note stores the clock change since the step made by the
			// last Mark.
			Func<bool> Note(int i) { return Do(() => gained[i] = Clock - clock); }
			Func<bool> Mark() { return Do(() => clock = Clock); }

			string output = GameRun.Play(ToLevel1Advanced + "x300\n", null, null, Steps(
				InLevel(1), Frames(30),
				Do(() => { ship = GameRun.Ship; ship.Health = 40; ship.Fuel = 30; }),
				Mark(), Take("HealthItem"), Note(0), Do(() => health = ship.Health),
				Mark(), Take("FuelItem"), Note(1), Do(() => fuel = ship.Fuel),
				Mark(), Take("BatteryItem"), Note(2), Do(() => battery = ship.Battery), Frames(1),
				Do(() => phi = GameEngine.GraphicsEngine.Lights[0].Phi),
				Mark(), Take("TimeItem"), Note(3)));

			Assert.Equal(90, health);
			Assert.InRange(fuel, 64.9f, 65f);
			Assert.InRange(battery, 49.9f, 50f);
			Assert.InRange(phi, 64.9f, 65f);
			// The clock counts down, so gained is the bonus less the time spent on the item; for
			// example, 30 less 0.05 for three frames.
			float[] bonus = { 10, 5, 10, 30 };
			for (int i = 0; i < 4; i++)
				Assert.InRange(gained[i], bonus[i] - 0.1f, bonus[i]);
			foreach (string cue in new[] { "health_item", "fuel_item", "battery_item", "time_item" })
				Assert.Contains("sound: " + cue + "\n", output);
		}

		[Fact]
		public void ShieldItemGuardsFifteenSecondsAndComesBackFifteenSecondsLater()
		{
			float shield = 0, shieldLate = 0, shieldAfter = -1;
			int health = 0;
			bool backLate = true, backAfter = false;
			AreaItem item = null;

			string output = GameRun.Play(GameRun.ToLevel1 + "x1100\n", null, null, Steps(
				InLevel(1), Frames(30),
				Take("ShieldItem"),
				Do(() =>
				{
					// With the shield up, health set to 10 must read back as 100 straight away.
					item = taken;
					shield = GameRun.Ship.Shield;
					GameRun.Ship.Health = 10;
					health = GameRun.Ship.Health;
				}),
				HoldBeside(880),
				Do(() => { backLate = item.Active; shieldLate = GameRun.Ship.Shield; }),
				HoldBeside(40),
				Do(() => { backAfter = item.Active; shieldAfter = GameRun.Ship.Shield; })));

			Assert.Equal(15, shield);
			Assert.Equal(100, health);
			Assert.Contains("sound: shield_item\n", output);
			Assert.False(backLate);
			Assert.InRange(shieldLate, 0.01f, 0.5f);
			Assert.True(backAfter);
			Assert.Equal(0, shieldAfter);
		}

		[Fact]
		public void PauseItemFreezesTheClockFifteenSeconds()
		{
			float atPickup = 0, tenSecondsLater = 0, sixteenSecondsLater = 0;

			// Keys.M ends level 1 after 30 frames, so the steps go on in level 2, where the pause
			// item is.
			string output = GameRun.Play(GameRun.ToLevel1 + "x30\nKeys.M\nx1100\n", null, null, Steps(
				InLevel(2), Frames(30),
				Take("PauseItem"),
				Do(() => atPickup = Clock),
				HoldBeside(600),
				Do(() => tenSecondsLater = Clock),
				HoldBeside(360),
				Do(() => sixteenSecondsLater = Clock)));

			Assert.Contains("sound: pause_item\n", output);
			Assert.Equal(atPickup, tenSecondsLater);
			// 600 frames, ten seconds, inside the pause leave the clock unchanged; 360 more pass
			// 15 s, so about one second has been counted down.
			Assert.InRange(tenSecondsLater - sixteenSecondsLater, 0.95f, 1.0f);
		}

		[Fact]
		public void DoorSwitchTurnsItsLaserDoorOff()
		{
			bool beamBefore = false, beamAfter = true, switchActive = false, switchSolid = true;
			int switchModel = 0;
			AreaEnemy beam = null;

			string output = GameRun.Play(GameRun.ToLevel1 + "x30\nKeys.M\nx200\n", null, null, Steps(
				InLevel(2),
				Do(() => beam = (AreaEnemy)Door(Find("DoorSwitch")).Children[2]),
				HoldBeside(30),
				Do(() => beamBefore = beam.Active),
				Take("DoorSwitch", item => item.ModelIndex == 8),
				HoldBeside(5),
				Do(() =>
				{
					switchModel = taken.ModelIndex;
					switchActive = taken.Active;
					switchSolid = taken.CollisionData != null;
					beamAfter = beam.Active;
				})));

			Assert.True(beamBefore);
			Assert.Contains("sound: doorswitch_item\n", output);
			Assert.Equal(8, switchModel);
			Assert.True(switchActive);
			Assert.False(switchSolid);
			Assert.False(beamAfter);
		}

		[Fact]
		public void FlagTakesTheShipToTheNextLevel()
		{
			bool inLevel2 = false;
			float clock = 0, shield = 0;
			int health = 0;

			GameRun.Play(GameRun.ToLevel1 + "x200\n", null, null, Steps(
				InLevel(1), Frames(30),
				Take("NextLevelItem"),
				Do(() => { inLevel2 = GameRun.Game.CurrentLevel == GameRun.Game.Levels[2]; clock = Clock; }),
				Frames(60),
				Do(() => { health = GameRun.Ship.Health; shield = GameRun.Ship.Shield; })));

			Assert.True(inLevel2);
			// The clock must be within 0.1 s below 540 on entering level 2.
			Assert.InRange(clock, 180 * 3 - 0.1f, 180 * 3);
			// level 2 starts with full health and no shield
			Assert.Equal(100, health);
			Assert.Equal(0, shield);
		}

		#endregion

		#region Progression and high scores

		[Fact]
		public void TrialPlaysLevel1ThenLevel2ThenReturnsToTheMenuSavingNothing()
		{
			string dataHome = GameRun.NewDataHome();
			bool inMenu = false, level3Locked = false;

			// The two Keys.M finish levels 1 and 2; the steps then wait for the menu, Levels[0].
			string output = GameRun.Play(GameRun.ToLevel1 + "x30\nKeys.M\nx30\nKeys.M\nx30\n", null, dataHome, Steps(
				InLevel(2), InLevel(0), Frames(10),
				Do(() => { inMenu = true; level3Locked = GameEngine.HighScoresEngine.GetLevelData(3).Locked; })));

			Assert.True(inMenu);
			Assert.True(level3Locked);
			Assert.Empty(Directory.GetFiles(dataHome, "*.xml", SearchOption.AllDirectories));
			// The song cues must come in order: the menu, the level 1 song, the level 2 song, and
			// the menu song again after that.
			int menu = output.IndexOf("sound: mainmenu_song1\n");
			int level1 = output.IndexOf("sound: levels_song1\n", menu);
			int level2 = output.IndexOf("sound: levels_song1\n", level1 + 1);
			Assert.True(menu >= 0 && level1 > menu && level2 > level1);
			Assert.Contains("sound: mainmenu_song1\n", output.Substring(level2));
		}

		[Fact]
		public void FullGameSavesEachLevelUnlocksTheNextAndEndsInTheMenuWithFireworksAfterLevel10()
		{
			string dataHome = GameRun.NewDataHome();
			// Indexed by level number 1 to 10; slot 0 stays unused.
			int[] framesRun = new int[11];
			string[] names = new string[11];
			bool[] locked = new bool[11];
			bool completed = false, fireworks = false;
			string input = GameRun.ToLevel1;
			for (int i = 1; i <= 10; i++)
				input += "x30\nKeys.M\n";

			string output = GameRun.PlayFull(input + "x400\n", null, dataHome, Steps(
				InLevel(1),
				() => { framesRun[GameRun.Game.CurrentLevel.Index]++; return GameRun.Game.CurrentLevel == GameRun.Game.Levels[0]; },
				Frames(10),
				Do(() =>
				{
					for (int i = 1; i <= 10; i++)
					{
						names[i] = GameEngine.HighScoresEngine.GetCurrentLevelNames(i);
						locked[i] = GameEngine.HighScoresEngine.GetLevelData(i).Locked;
					}
					completed = GameEngine.GameCompleted;
				}),
				() => fireworks = GameRun.Game.CurrentLevel.PhysicsObjectsList.Any(o => o.Name == "Firework Enemy")));

			for (int i = 1; i <= 10; i++)
			{
				Assert.InRange(framesRun[i], 25, 35);
				// The names text lists Player1 once: one saved score for that level.
				Assert.Equal("Player1\n", names[i]);
				Assert.False(locked[i]);
			}
			Assert.True(completed);
			Assert.Contains("Textures\\HUD\\Messages\\Congratulations", output);
			Assert.True(fireworks);
			Assert.Contains("sound: rocket_explosion", output);
			Assert.Single(Directory.GetFiles(dataHome, "HighScores.xml", SearchOption.AllDirectories));
		}

		[Fact]
		public void HighScoresShowInThePickerAndInPlayMostTimeLeftFirst()
		{
			// Level 1 is finished twice, after 120 and then 30 frames, going back to the picker by
			// the pause menu each time; then it is started once more and Back is pressed.
			string input = GameRun.ToLevel1 + "x120\nKeys.M\nx10\n" + PauseToPicker + "Buttons.A\nx30\nKeys.M\nx10\n" + PauseToPicker +
				"Buttons.A\nx10\nButtons.Back\nx10\n";
			string output = GameRun.PlayFull(input);

			// The output prints strings with \n escaped; this matches a names string with two
			// Player1 lines followed by a times string, and the groups hold its two times.
			MatchCollection tables = Regex.Matches(output, "\"Player1\\\\nPlayer1\\\\n\" at .*\"([0-9.]+)\\\\n([0-9.]+)\\\\n\" at ");
			Assert.NotEmpty(tables);
			string best = tables[0].Groups[1].Value, second = tables[0].Groups[2].Value;
			// The 30-frame run leaves 1.5 s more than the 120-frame one, so it comes first, near
			// 1079.5 against 1078.
			Assert.InRange(float.Parse(best), 1079.4f, 1079.5f);
			Assert.InRange(float.Parse(second), 1077.9f, 1078f);
			// The in-play Best line must show the top time somewhere after the last table printed.
			Assert.Contains("\"Best:  " + best + "\"", output.Substring(tables[tables.Count - 1].Index));
			string[] frames = output.TrimEnd().Split('\n');
			Assert.DoesNotContain("Best:", frames[frames.Length - 1]);
		}

		[Fact]
		public void ScoresAndUnlockedLevelsAreKeptForTheNextStart()
		{
			string dataHome = GameRun.NewDataHome();
			// The first run finishes level 1 in the full game, saving into dataHome; the second
			// run reuses that folder.
			GameRun.PlayFull(GameRun.ToLevel1 + "x30\nKeys.M\nx30\n", null, dataHome);

			bool level2Locked = true, level3Locked = false, level2Started = false;
			// DPadRight moves the picker to level 2, which starts only if the saved unlock was
			// loaded.
			string output = GameRun.PlayFull(GameRun.ToPicker + "Buttons.DPadRight\n\nButtons.A\nx30\n", null, dataHome, Steps(
				() => GameEngine.playerIndexSet, Frames(5),
				Do(() =>
				{
					level2Locked = GameEngine.HighScoresEngine.GetLevelData(2).Locked;
					level3Locked = GameEngine.HighScoresEngine.GetLevelData(3).Locked;
				}),
				InLevel(2), Do(() => level2Started = true)));

			// The score saved by the first run must show in the picker.
			Assert.Matches("\"Player1\\\\n\" at .*\"1079\\.[45][0-9]\\\\n\" at ", output);
			Assert.False(level2Locked);
			Assert.True(level3Locked);
			Assert.True(level2Started);
		}

		#endregion
	}
}
