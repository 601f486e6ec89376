/*
 * Plays the whole game through GameRun with scripted controller and keyboard input, then inspects
 * the ship, timer, HUD and sound output. Play takes the input text and a callback that runs inside
 * the game. Inside that callback, Frames pushes more updates through GameEngine.thisGame with the
 * last input still held, which lets a test set a value and watch its effect. Some tests also pass
 * a per-frame hook that forces health or time at a chosen frame. Assertions read both game state
 * and the text output, whose lines name played sounds as "sound: ..." and drawn textures with
 * their rectangles; LastFrame picks out the final frame's lines.
 */
using System;
using System.Linq;
using System.Reflection;

using GameEngine3D.ObjectiveMoon3DSystem;
using GameEngine3D.ObjectiveMoon3DSystem.Characters;

using IxveRix.GameSystem;
using IxveRix.Graphics.HUDSystem;
using IxveRix.Sound;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

using Xunit;

using TransitionEffect = IxveRix.Graphics.Shaders.TransitionEffect;

namespace ObjectiveMoon3D.Tests
{
	/// <summary>
	/// Flying a level: controls, fuel, health, shield, battery, timer, slow motion, death and respawn, HUD, pause menu.
	/// </summary>
	public class FlyingTests
	{
		#region Helpers

		/// <summary>
		/// Intro, then New Game (A) and, once the camera reached the level picker, START (A): level 1 (Beginner).
		/// </summary>
		const string ToLevel1 = GameRun.ToLevel1 + "x5\n";

		/// <summary>
		/// Indices come from the HUD3D constants.
		/// </summary>
		static HUDElement Hud(int idx)
		{
			return GameRun.Game.hud.Elements[idx];
		}

		/// <summary>
		/// Runs more frames of the game's own update (input held as on the last line) from inside an inspect call.
		/// </summary>
		static void Frames(int count)
		{
			// The game's update is called directly with a fresh GameTime, outside the framework
			// loop, so whatever the callback changed is processed before it reads results.
			for (int i = 0; i < count; i++)
				GameEngine.thisGame.Update(new GameTime());
		}

		static string Repeat(string input, int count)
		{
			return string.Concat(Enumerable.Repeat(input, count));
		}

		static bool TransitionOn(TransitionEffect.TransitionEffectType type)
		{
			return GameEngine.GraphicsEngine.GetTransitionEffectState(type);
		}

		/// <summary>
		/// Whether the XACT category is paused (the sound engine keeps its audio engine private).
		/// </summary>
		static bool CategoryPaused(string name)
		{
			// Both fields are private and are reached by reflection, so renaming either makes
			// GetField return null and this line throw.
			AudioEngine engine = (AudioEngine)typeof(SoundManager).GetField("audioEngine", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(GameEngine.SoundEngine);
			return (bool)typeof(AudioCategory).GetField("isPaused", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(engine.GetCategory(name));
		}

		#endregion

		#region Jobs

		[Fact]
		public void MenuStartsLevel1WithItsTimerScaledByDifficulty()
		{
			bool isLevel = false, hudSet = false;
			float startingTime = 0, time = 0;
			// Fifty-five frames after the level starts, the callback checks that level 1 proper is
			// loaded, not the main menu, and that it uses the game's HUD.
			string output = GameRun.Play(ToLevel1 + "x55\n", () =>
			{
				OM3DLevel level = (OM3DLevel)GameRun.Game.CurrentLevel;
				isLevel = level.Index == 1 && !(level is OM3DMainMenu);
				hudSet = level.Hud == GameRun.Game.hud;
				startingTime = level.StartingTime;
				time = GameEngine.GameTimer.CurrentTime;
			});

			Assert.True(isLevel);
			Assert.True(hudSet);
			// Level 1's 360 seconds are tripled in Beginner, giving 1080.
			Assert.Equal(360 * 3.0f, startingTime);
			// Roughly one second has run off those 1080 by the time the callback reads the timer.
			Assert.InRange(time, 1078.9f, 1079.1f);
			Assert.Contains("sound: levels_song1", output);
			Assert.Contains("Textures\\HUD\\TimeBar1080 (65,664,1151,20)", output);
		}

		[Fact]
		public void Level7ShakesTheCameraButNotTheShip()
		{
			float cameraMove = 0, shipMove = 1;
			GameRun.PlayFull(ToLevel1, () =>
			{
				// The callback switches to level 7 and runs 900 frames (15 s) with no input, then
				// compares both X positions with where they started.
				GameRun.Game.GoToLevel(7);
				float cameraX = GameRun.Game.CurrentLevel.ActiveCamera.Position.X, shipX = GameRun.Ship.Position.X;
				Frames(900);
				cameraMove = Math.Abs(GameRun.Game.CurrentLevel.ActiveCamera.Position.X - cameraX);
				shipMove = Math.Abs(GameRun.Ship.Position.X - shipX);
			});

			Assert.Equal(0, shipMove);
			Assert.True(cameraMove > 0, "the camera shakes while the ship does not move sideways");
		}

		[Theory]
		// the right trigger burns 2.1 a second at full, halved by Beginner; without thrust the launch speed 50 would fall to 6.5
		[InlineData("Buttons.RightTrigger x60\n", 98.9f, 99.0f, 70f, 1000f)]
		// B pushes the ship down, and only the idle booster burns
		[InlineData("Buttons.B x30\n", 99.8f, 100f, -1000f, 0f)]
		public void RightTriggerThrustsUpBurningFuel_BPushesBackWithout(string input, float fuelMin, float fuelMax, float velocityMin, float velocityMax)
		{
			float fuel = 0, velocityY = 0;
			GameRun.Play(ToLevel1 + input, () =>
			{
				fuel = GameRun.Ship.Fuel;
				velocityY = GameRun.Ship.RigidBody.Velocity.Y;
			});

			// Full trigger for 60 frames burns about 2.1 halved, so fuel ends just under 99; with
			// B, only the idle booster burns, leaving fuel above 99.8.
			Assert.InRange(fuel, fuelMin, fuelMax);
			Assert.InRange(velocityY, velocityMin, velocityMax);
		}

		[Fact]
		public void LeftStickTurnsTheShipAndBurnsFuel()
		{
			float fuel = 0, spin = 0, tilt = 0;
			// Thirty frames of full right stick must set the ship spinning, lean its local Y axis
			// towards +X, and burn fuel down to between 99.4 and 99.5.
			GameRun.Play(ToLevel1 + "Buttons.LeftThumbstickRight x30\n", () =>
			{
				fuel = GameRun.Ship.Fuel;
				spin = GameRun.Ship.RigidBody.AngularVelocity.Length();
				tilt = GameRun.Ship.BodyCoordinates.LocalY.X;
			});

			Assert.True(spin > 0);
			Assert.True(tilt > 0, "the ship leans right: " + tilt);
			Assert.InRange(fuel, 99.4f, 99.5f);
		}

		[Fact]
		public void SteeringThenThrustingFliesTheShipOntoTheHealthItemOfArea1()
		{
			// the README's second example: lean right, thrust, lean back, thrust, to the health item at (220, 230)
			const string input = "Buttons.LeftThumbstickRight x60\nButtons.LeftThumbstickRight Buttons.RightTrigger x30\n" +
				"Buttons.LeftThumbstickRight x30\nButtons.LeftThumbstickLeft x30\nButtons.LeftThumbstickLeft Buttons.RightTrigger x30\n" +
				"Buttons.LeftThumbstickLeft x90\nButtons.LeftThumbstickLeft Buttons.RightTrigger x30\nButtons.LeftThumbstickLeft x60\n" +
				"Buttons.RightTrigger x30\nx25\n";
			// Starts from GameRun.ToLevel1 without this class's extra five frames, so the timing
			// of the steering matches the route.
			string output = GameRun.Play(GameRun.ToLevel1 + input);

			Assert.Contains("sound: health_item", output);
			// 10 s more on the clock than a frame before
			float[] clock = System.Text.RegularExpressions.Regex.Matches(output, @"frame \d+: ""(\d+\.\d\d)""").Select(m => float.Parse(m.Groups[1].Value)).ToArray();
			Assert.Contains(clock.Zip(clock.Skip(1), (a, b) => b - a), gain => gain > 9.9f && gain < 10);
		}

		[Fact]
		public void XSwitchesBetweenBoosterAndRotor()
		{
			bool boosterAfterRotorFlight = true, boosterAtEnd = false;
			float fuel = 0, velocityY = 0;
			// X once switches to the rotor, and then the trigger is held for one second.
			string output = GameRun.Play(ToLevel1 + "Buttons.X\nButtons.RightTrigger x60\n", () =>
			{
				boosterAfterRotorFlight = GameRun.Ship.boosterIsOn;
				fuel = GameRun.Ship.Fuel;
				velocityY = GameRun.Ship.RigidBody.Velocity.Y;
			});
			// Two presses of X, each followed by two idle frames, must return the ship to the
			// booster.
			GameRun.Play(ToLevel1 + "Buttons.X\nx2\nButtons.X\nx2\n", () => boosterAtEnd = GameRun.Ship.boosterIsOn);

			Assert.False(boosterAfterRotorFlight);
			Assert.Contains("sound: ship_boosterOFF", output);
			// the rotor burns 0.9 a second (halved by Beginner) and the booster does not idle
			Assert.InRange(fuel, 99.5f, 99.6f);
			// without it the launch speed 50 would fall to 6.5 in that second
			Assert.True(velocityY > 40, "the rotor lifts: " + velocityY);
			Assert.True(boosterAtEnd);
		}

		[Fact]
		public void LeftTriggerBrakesWithJetsThatStopOnRelease()
		{
			float speed = 100;
			bool jetsOff = false;
			// Thirty frames of thrust, thirty frames of braking, then two frames with nothing
			// held.
			GameRun.Play(ToLevel1 + "Buttons.RightTrigger x30\nButtons.LeftTrigger x30\nx2\n", () =>
			{
				speed = GameRun.Ship.RigidBody.Velocity.Length();
				// Particle systems 3 and 6 must both be set to run once after the trigger is
				// released.
				jetsOff = GameRun.Ship.ParticleSystemsList[3].RunOnce && GameRun.Ship.ParticleSystemsList[6].RunOnce;
			});

			// unbraked, the ship would rise at about 95
			Assert.True(speed < 40, "braked: " + speed);
			Assert.True(jetsOff);
		}

		[Fact]
		public void RightStickAimsTheSpotlightUpTo45DegreesAndClickResetsIt()
		{
			Vector3 aimed = Vector3.Zero, reset = Vector3.Zero;
			GameRun.Play(ToLevel1 + "Buttons.RightThumbstickRight x20\n", () => aimed = GameEngine.GraphicsEngine.Lights[0].Direction);
			GameRun.Play(ToLevel1 + "Buttons.RightThumbstickRight x20\nButtons.RightStick\nx2\n", () => reset = GameEngine.GraphicsEngine.Lights[0].Direction);

			// Full right stick for 20 frames turns the spotlight 45 degrees from straight up, so X
			// and Y are both cos 45° ≈ 0.707; clicking the stick sets Y back to 1.
			Assert.InRange(aimed.X, 0.70f, 0.71f);
			Assert.InRange(aimed.Y, 0.70f, 0.71f);
			Assert.InRange(reset.Y, 0.999f, 1.001f);
		}

		[Fact]
		public void YSelfDestructsAndCosts15Seconds()
		{
			int health = 1;
			float time = 0;
			string output = GameRun.Play(ToLevel1 + "Buttons.Y\nx5\n", () =>
			{
				health = GameRun.Ship.Health;
				time = GameEngine.GameTimer.CurrentTime;
			});

			Assert.Equal(0, health);
			// The self-destruct costs 15 seconds: about 1080 less the frames played, less 15,
			// lands just under 1065.
			Assert.InRange(time, 1064.8f, 1065);
			Assert.Contains("sound: ship_explosion", output);
			Assert.Contains("sound: shipparts_burning", output);
			Assert.Contains("Textures\\HUD\\Messages\\Respawn", GameRun.LastFrame(output));
		}

		[Fact]
		public void LeftStickClickSlowsTheWorldToAThirdButNotTheShip()
		{
			float factor = 0, charge = 0, time = 0;
			string output = GameRun.Play(ToLevel1 + "Buttons.LeftStick\nx60\n", () =>
			{
				factor = GameEngine.SlowMotionFactor;
				charge = GameRun.Ship.TimeToSlowMotion;
				time = GameEngine.GameTimer.CurrentTime;
			});

			// One click and 60 frames: the world runs at a third, the ship's charge falls from 10
			// to about 9 on the ship's own clock, and the timer loses only about a third of a
			// second.
			Assert.Equal(0.33333f, factor);
			Assert.InRange(charge, 8.9f, 9.1f);
			Assert.True(time > 1079.4f, "the timer runs at a third: " + time);
			Assert.Contains("sound: slowmotion_item", output);
			Assert.Contains("Textures\\HUD\\SlowMotionBar\\SlowMotionBarContour (", GameRun.LastFrame(output));
		}

		[Fact]
		public void EmptyTankForcesTheBoosterOffForGood()
		{
			float fuel = 1;
			bool booster = true, lowFuel = false;
			// 48 rounds of 60 frames (48 s) of full thrust while rocking the stick empty the tank,
			// and X is pressed afterwards.
			string flight = Repeat("Buttons.RightTrigger Buttons.LeftThumbstickRight x30\nButtons.RightTrigger Buttons.LeftThumbstickLeft x30\n", 48);
			string output = GameRun.Play(ToLevel1 + flight + "Buttons.X\nx5\n", () =>
			{
				fuel = GameRun.Ship.Fuel;
				booster = GameRun.Ship.boosterIsOn;
				lowFuel = TransitionOn(TransitionEffect.TransitionEffectType.LOWFUEL);
			});

			Assert.Equal(0, fuel);
			Assert.False(booster);
			Assert.True(lowFuel);
			// Exactly one booster-off sound: X pressed after the tank is empty must not switch the
			// booster back or play that sound again.
			Assert.Single(output.Split('\n'), line => line == "sound: ship_boosterOFF");
			Assert.Contains("sound: ship_lowhealth", output);
			Assert.Contains("Textures\\HUD\\Messages\\FuelTankEmpty", GameRun.LastFrame(output));
		}

		[Fact]
		public void HittingTheMapCostsHealth()
		{
			int health = 0;
			string output = GameRun.Play(ToLevel1, () =>
			{
				// fly into area 1's post at (362, 287) at 60 units a second
				Vector3 position = new Vector3(342, 287, 0), velocity = new Vector3(60, 0, 0), spin = Vector3.Zero;
				// Reset puts the ship 20 units left of the post, moving right at 60.
				GameRun.Ship.RigidBody.Reset(ref position, ref velocity, ref spin);
				Frames(3);
				health = GameRun.Ship.Health;
			});

			// 60 / 400 * 50, halved by Beginner
			Assert.Equal(97, health);
			Assert.Contains("sound: ship_hit", output);
		}

		[Fact]
		public void AFlatHitUnderAPostPushesTheShipAway()
		{
			float top = 0, vy = 0;
			string output = GameRun.Play(ToLevel1, () =>
			{
				// fly straight up at 60 units a second into the underside of area 1's post at (-362, 287), 10 wide:
				// the ship's top face, wider, crosses both of the post's sides
				float half = GameRun.Ship.BBox.Max.Y - GameRun.Ship.position.Y;
				// The ship's centre is placed so that its top starts 2 units below the post's
				// bottom at 282.
				Vector3 position = new Vector3(-362, 282 - half - 2, 0), velocity = new Vector3(0, 60, 0), spin = Vector3.Zero;
				GameRun.Ship.RigidBody.Reset(ref position, ref velocity, ref spin);
				// One second of frames is played, enough to reach the post and fall away again.
				Frames(60);
				top = GameRun.Ship.BBox.Max.Y;
				vy = GameRun.Ship.RigidBody.Velocity.Y;
			});

			// it leaves the post (whose bottom is at 282) and falls
			Assert.True(top < 270, "the ship's top at " + top);
			Assert.True(vy < 0);
			// Exactly one hit sound means the ship struck the post once instead of grinding
			// against it.
			Assert.Single(output.Split('\n'), line => line == "sound: ship_hit");
		}

		[Fact]
		public void ARespawnsWhereTheShipDiedWithTheTimeLeft()
		{
			int health = 0;
			float time = 0, invulnerability = 0, factor = 0, speed = 100;
			// Slow motion is switched on, then the ship self-destructs, stays dead for 120 frames,
			// and A respawns it.
			string output = GameRun.Play(ToLevel1 + "Buttons.LeftStick\nx5\nButtons.Y\nx120\nButtons.A\nx5\n", () =>
			{
				health = GameRun.Ship.Health;
				time = GameEngine.GameTimer.CurrentTime;
				invulnerability = GameRun.Ship.Invulnerability;
				factor = GameEngine.SlowMotionFactor;
				speed = GameRun.Ship.RigidBody.Velocity.Length();
			});

			Assert.Equal(100, health);
			// the timer stood still while the ship was dead
			Assert.InRange(time, 1064.7f, 1065);
			// After the five frames since respawn, the two-second invulnerability has only just
			// started running down, and slow motion has been cancelled back to factor 1.
			Assert.InRange(invulnerability, 1.9f, 2);
			Assert.Equal(1, factor);
			Assert.True(speed < 5, "respawned at rest five frames ago: " + speed);
			Assert.Contains("sound: ship_reset", output);

			// A in the frame after a fatal hit, before the ship has exploded, respawns nothing: the ship explodes, out of play
			int inPlay = 0;
			// The callback counts the ship in the physics list, and zero means it has left play;
			// the hook kills the ship at frame 240.
			GameRun.Play(ToLevel1 + "x150\nButtons.A\nx5\n", () => inPlay = GameRun.Level.PhysicsObjectsList.Count(o => o == GameRun.Ship), null, frame =>
			{
				if (frame == 240)
					GameRun.Ship.Health = 0;
			});
			Assert.Equal(0, inPlay);
		}

		[Fact]
		public void DeathWithNoTimeLeftIsGameOverAndARestartsTheLevel()
		{
			float time = 0;
			// The hook sets the timer to 10 s at frame 100, so the self-destruct that follows
			// leaves no time.
			string output = GameRun.Play(ToLevel1 + "x30\nButtons.Y\nx2\nButtons.A\nx2\n", () => time = GameEngine.GameTimer.CurrentTime, null, frame =>
			{
				// less than the 15 s a self-destruct costs
				if (frame == 100)
					GameEngine.GameTimer.CurrentTime = 10;
			});

			Assert.Contains("Textures\\HUD\\Messages\\GameOver", output);
			Assert.Contains("Textures\\HUD\\Messages\\RestartLevel", output);
			// After A, the restarted level's timer is back near 1080.
			Assert.True(time > 1079, "the level restarted with its full time: " + time);
		}

		[Fact]
		public void HudBarsFollowThePlayer()
		{
			int healthTexture = 0, healthWidth = 0, shieldWidth = 0, batteryWidth = 0, fuelX = 0;
			bool engineHint = false;
			string output = GameRun.Play(ToLevel1, () =>
			{
				// Setting Health applies the drop from the current value, halved in Beginner: 100
				// to -34 is a drop of 134, applied as 67, leaving 33, which is in the yellow
				// range.
				GameRun.Ship.Health = -34;
				GameRun.Ship.Fuel = 20;
				GameRun.Ship.Shield = 7.5f;
				GameRun.Ship.Battery = 25;
				Frames(1);
				healthTexture = Hud(HUD3D.HEALTH_BAR_IDX).TextureIdx;
				healthWidth = Hud(HUD3D.HEALTH_BAR_IDX).Rectangle.Width;
				fuelX = Hud(HUD3D.FUEL_BAR_IDX).Rectangle.X;
				engineHint = Hud(HUD3D.BOOSTER_IDX).Active;
				shieldWidth = Hud(HUD3D.SHIELD_BAR_IDX).Rectangle.Width;
				batteryWidth = Hud(HUD3D.BATTERY_BAR_IDX).Rectangle.Width;
			});

			Assert.Contains("Textures\\HUD\\HealthBar\\GreenHealthBar1080 (66,41,133,13)", output);
			// health 100 - 134 / 2 = 33: yellow, 33 * 2 * (1280 / 1920)
			Assert.Equal(1, healthTexture);
			Assert.Equal(44, healthWidth);
			// With fuel at 20, the fuel bar's rectangle starts 27 right of its base X of 65.
			Assert.Equal(65 + 27, fuelX);
			Assert.True(engineHint);
			Assert.Equal(67, shieldWidth);
			Assert.InRange(batteryWidth, 32, 34);
		}

		[Fact]
		public void StartPausesAndTheMenuContinuesRestartsLeavesOrQuits()
		{
			bool paused = false, defaultPaused = true, inMenu = false, unpluggedPaused = false;
			int levelAfterQuit = 0;
			float restartTime = 0;
			// Reaches level 1, flies for 30 frames, then presses Start; each run below picks a
			// menu entry with DPadDown presses before A.
			string toPause = ToLevel1 + "x30\nButtons.Start\nx2\n";
			string output = GameRun.Play(toPause, () => paused = GameEngine.Paused);
			// A on the first entry continues the game: neither the game nor the Default sound
			// category stays paused.
			GameRun.Play(toPause + "Buttons.A\nx5\n", () => defaultPaused = GameEngine.Paused || CategoryPaused("Default"));
			// One step down selects restart, so the timer is back near 1080.
			GameRun.Play(toPause + "Buttons.DPadDown\nx2\nButtons.A\nx5\n", () => restartTime = GameEngine.GameTimer.CurrentTime);
			bool trackersSparkle = true;
			// Two steps down go back to the main menu.
			GameRun.Play(toPause + Repeat("Buttons.DPadDown\nx2\n", 2) + "Buttons.A\nx5\n", () =>
			{
				inMenu = GameRun.Game.CurrentLevel is OM3DMainMenu;
				// back in the menu, the settings' volume trackers emit no sparkles
				AreaItem[] settings = GameRun.Level.areas[Area.SETTINGS].Items;
				trackersSparkle = !settings[1].ParticleSystemsList[0].RunOnce || !settings[2].ParticleSystemsList[0].RunOnce;
			});
			GameRun.Play(toPause + Repeat("Buttons.DPadDown\nx2\n", 3) + "Buttons.A\nKeys.M\nx5\n", () => levelAfterQuit = GameRun.Game.CurrentLevel.Index);
			// A disconnected pad pauses the game on its own.
			GameRun.Play(ToLevel1 + "GamePad.Disconnected x3\n", () => unpluggedPaused = GameEngine.Paused);

			Assert.True(paused);
			Assert.Contains("Textures\\HUD\\Menu\\Menu1080", GameRun.LastFrame(output));
			Assert.Contains("Textures\\HUD\\Menu\\MenuSelector1080", GameRun.LastFrame(output));
			Assert.False(defaultPaused);
			Assert.True(restartTime > 1079.8f, "restarted: " + restartTime);
			Assert.True(inMenu);
			Assert.False(trackersSparkle);
			Assert.Equal(1, levelAfterQuit);
			Assert.True(unpluggedPaused);
		}

		[Fact]
		public void RightAltShowsThePosition()
		{
			string output = GameRun.Play(ToLevel1 + "Keys.RightAlt\nx5\n");

			// Right Alt draws the visible areas and the ship's position in green at (64,300); the
			// ship starts at X = -200.
			Assert.Matches(@"""Visible Areas = [0-9, ]*\\nReal Position = -200 \| -?[0-9.]+[^""]*"" at \(64,300\) color\(0,128,0,255\)", output);
		}

		#endregion

		#region Rules

		[Fact]
		public void HealthDamageIsScaledCappedAndBlockedByShieldOrInvulnerability()
		{
			int scaled = 0, capped = 0, shielded = 0, invulnerable = 0, killed = 1, low = 0;
			bool lowHealth = false;
			GameRun.Play(ToLevel1, () =>
			{
				// 100 to 60 is a drop of 40, applied as 20, giving 80; a rise to 150 is capped at
				// 100, and a shield or invulnerability blocks a drop to 0.
				GameRun.Ship.Health = 60; scaled = GameRun.Ship.Health;
				GameRun.Ship.Health = 150; capped = GameRun.Ship.Health;
				GameRun.Ship.Shield = 1; GameRun.Ship.Health = 0; shielded = GameRun.Ship.Health; GameRun.Ship.Shield = 0;
				GameRun.Ship.Invulnerability = 1; GameRun.Ship.Health = 0; invulnerable = GameRun.Ship.Health; GameRun.Ship.Invulnerability = 0;
				// 100 to -60 is a drop of 160, applied as 80, giving 20, and the next frame
				// switches on the low-health effect.
				GameRun.Ship.Health = -60; low = GameRun.Ship.Health;
				Frames(1);
				lowHealth = TransitionOn(TransitionEffect.TransitionEffectType.LOWHEALTH);
				// Set to 0, health ends at 0 rather than losing half of the 20-point drop.
				GameRun.Ship.Health = 0; killed = GameRun.Ship.Health;
			});

			Assert.Equal(80, scaled);
			Assert.Equal(100, capped);
			Assert.Equal(100, shielded);
			Assert.Equal(100, invulnerable);
			Assert.Equal(20, low);
			Assert.True(lowHealth);
			Assert.Equal(0, killed);
		}

		[Fact]
		public void BatteryAndInvulnerabilityRunDown()
		{
			float battery = 0, phi = 0, invulnerability = 1;
			int batteryContour = 1;
			GameRun.Play(ToLevel1, () =>
			{
				// Battery 50 must lose about 2 over 60 frames, which leaves the spotlight's Phi
				// near 64, and invulnerability 0.5 must run out within that second.
				GameRun.Ship.Battery = 50;
				GameRun.Ship.Invulnerability = 0.5f;
				Frames(60);
				battery = GameRun.Ship.Battery;
				phi = GameEngine.GraphicsEngine.Lights[0].Phi;
				invulnerability = GameRun.Ship.Invulnerability;
				// A nearly empty battery runs out within two frames, and its contour bar's width
				// drops to 0.
				GameRun.Ship.Battery = 0.01f;
				Frames(2);
				batteryContour = Hud(HUD3D.BATTERY_BAR_CONTOUR_IDX).Rectangle.Width;
			});

			Assert.InRange(battery, 47.9f, 48.1f);
			Assert.InRange(phi, 63.9f, 64.1f);
			Assert.Equal(0, invulnerability);
			Assert.Equal(0, batteryContour);
		}

		[Fact]
		public void TimerTurnsRedBelow20SecondsAndTheShipExplodesAtZero()
		{
			Color odd = Color.Black, even = Color.Black;
			bool barOnEven = true, respawn = true, restart = false, gameOver = false;
			int health = 1;
			GameRun.Play(ToLevel1, () =>
			{
				// Below 20 s the timer alternates colours: 19.x shows white, while 18.x shows red
				// and hides the timer bar.
				GameEngine.GameTimer.CurrentTime = 19.5f;
				Frames(1);
				odd = Hud(HUD3D.TIMER_IDX).Color;
				GameEngine.GameTimer.CurrentTime = 18.5f;
				Frames(1);
				even = Hud(HUD3D.TIMER_IDX).Color;
				barOnEven = Hud(HUD3D.TIMER_BAR_IDX).Active;
				// 0.02 s runs out within three frames, so the ship dies with no time left; the HUD
				// shows game over and restart, not respawn.
				GameEngine.GameTimer.CurrentTime = 0.02f;
				Frames(3);
				health = GameRun.Ship.Health;
				respawn = Hud(HUD3D.RESPAWN_IDX).Active;
				restart = Hud(HUD3D.RESTART_LEVEL_IDX).Active;
				gameOver = Hud(HUD3D.GAME_OVER_IDX).Active;
			});

			Assert.Equal(Color.White, odd);
			Assert.Equal(Color.Red, even);
			Assert.False(barOnEven);
			Assert.Equal(0, health);
			Assert.False(respawn);
			Assert.True(restart);
			Assert.True(gameOver);
		}

		[Fact]
		public void SlowMotionLasts10SecondsThenRechargesIn30()
		{
			bool active = true, blur = true;
			float factor = 0, multiplier = 0, rechargedIn15 = 0, recharged = 0;
			// A click, 610 frames (just over the 10 s), a second click, then five frames.
			string output = GameRun.Play(ToLevel1 + "Buttons.LeftStick\nx610\nButtons.LeftStick\nx5\n", () =>
			{
				active = GameRun.Ship.SlowMotionActive;
				blur = GameEngine.GraphicsEngine.MotionBlurEffectON;
				factor = GameEngine.SlowMotionFactor;
				multiplier = GameRun.Ship.RigidBody.TimeStepMultiplier;
				// From the charge left after the second click, 900 frames (15 s) must add about 5;
				// 900 more must reach the cap of 10 and stop there.
				float charged = GameRun.Ship.TimeToSlowMotion;
				Frames(900);
				rechargedIn15 = GameRun.Ship.TimeToSlowMotion - charged;
				Frames(900);
				recharged = GameRun.Ship.TimeToSlowMotion;
			});

			// the second click came with less than 1 s charged
			Assert.False(active);
			Assert.False(blur);
			Assert.Equal(1, factor);
			Assert.Equal(1, multiplier);
			// A single start sound shows that the second click started nothing.
			Assert.Single(output.Split('\n'), line => line == "sound: slowmotion_item");
			Assert.Contains("sound: slowmotionOFF", output);
			Assert.Contains("Textures\\HUD\\SlowMotionBar\\SlowMotionBarContourFaded", GameRun.LastFrame(output));
			// a third of a second of slow motion a second
			Assert.InRange(rechargedIn15, 4.9f, 5.1f);
			Assert.InRange(recharged, 10, 10.01f);
		}

		#endregion
	}
}
