/*
 * Builds and drives the heads-up display for an Objective Moon level. The constructor fills a
 * 23-slot element array, placing each sprite or text relative to the title safe area and scaling
 * its reference size by the back-buffer ratios. Each frame, Update reads the player's stats and
 * the game timer to resize bars, swap health textures and switch message elements on or off.
 * BehaveToInput runs the pause menu from the gamepad or keyboard and drives the pause and
 * depixelization transition effects. menuSelection and the selector's Rectangle.Y are kept in
 * step: every change to one moves the other by menuSelectorDelta, and both are reset together.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using TransitionEffect = IxveRix.Graphics.Shaders.TransitionEffect;
using IxveRix.Graphics.HUDSystem;
using IxveRix.GameHelpers;
using GameEngine3D.ObjectiveMoon3DSystem.Characters;
using IxveRix.GameSystem;
using IxveRix.Input;
using IxveRix.Graphics;

namespace GameEngine3D.ObjectiveMoon3DSystem
{
	/// <summary>
	/// Represents the HUD in an Objective Moon game level.
	/// </summary>
	public class OM3DHUD : HUD
	{
		#region Fields
		/// <summary>
		/// The player to obtain the data from.
		/// </summary>
		private MainCharacter player;
		/// <summary>
		/// Index to the menu element being selected (if in pause mode).
		/// </summary>
		private int menuSelection;
		/// <summary>
		/// Variable to roll the fuel warning rate counter.
		/// </summary>
		private float elapsedTime;
		/// <summary>
		/// The time to make the fuel warning flash or not. 
		/// </summary>
		private float fuelWarningTime;
		/// <summary>
		/// The variation between the menu item selectors.
		/// </summary>
		private int menuSelectorDelta;
        /// <summary>
        /// Index to the debug element.
        /// </summary>
        private int debugElementIdx;
		#endregion

		 #region Constructor
		/// <summary>
		/// A constructor with each graphical parameter and game stats value 
		/// needed to construct a new Objective Moon 3D heads up display.
		/// </summary>
		public OM3DHUD(SpriteBatch spriteBatch, MainCharacter player)
            : base(spriteBatch)
		{
			// elapsedTime starts at 0, so the first Update reloads it with fuelWarningTime and
			// starts the first flash cycle.
			elapsedTime = 0; fuelWarningTime = 1;
			this.player = player;

			// Every position below is anchored to this region, so the HUD stays inside the visible
			// part of the screen.
			Rectangle titleSafeRegion = GameEngine.TitleSafeArea;
			// width and height are scratch outputs shared by every sizing call below. Each element
			// must be built right after its own sizing call, because the next call overwrites both
			// values.
			int width = 0, height = 0;

			// The margin is 2 reference pixels scaled by the height ratio; adding 0.5 before
			// truncation rounds to the nearest integer. At a ratio of 1 this gives 2.5, truncated
			// to 2.
			int appropiateMargin = (int)(2 * GameEngine.BBHeightRatio + 0.5f);

            #region HUD Elements.

			// The array has 23 slots, indices 0 to 22; slot 22 is filled with the debug text at
			// the end of the constructor.
			Elements = new HUDElement[23];

			// Timer.
			Elements[HUD3D.TIMER_IDX] = new HUDElement(GameEngine.FontSmall,
					"Time: ",
					Color.White,
					(titleSafeRegion.Left + (titleSafeRegion.Right -
                    titleSafeRegion.Left) / 2) - (int)(GameEngine.FontSmall.Spacing * 8), titleSafeRegion.Bottom - 23);
            // Best time.
            Elements[HUD3D.BEST_TIME_IDX] = new HUDElement(GameEngine.FontSmall,
                    "Best Time: ",
                    Color.WhiteSmoke,
                    titleSafeRegion.Left, titleSafeRegion.Bottom - 23 * 2);
            // Best time starts visible; Back on the gamepad or H on the keyboard toggles it in
            // BehaveToInput.
            Elements[HUD3D.BEST_TIME_IDX].Active = true;

			#region Health bar 
			// Texture index 0 is the green contour, 1 the yellow and 2 the red. Update picks one
			// with ChangeTexture according to the player's health.
			string[] texturePath = new string[]
					{
						"Textures\\HUD\\HealthBar\\GreenHealthBarContour1080",
						"Textures\\HUD\\HealthBar\\YellowHealthBarContour1080",
						"Textures\\HUD\\HealthBar\\RedHealthBarContour1080"
					};
			// The contour is 204 by 24 at reference size, scaled to the current back buffer.
			Utility.ComputeSpriteDimensionAccordingToBackBuffer(204, 24, ref width, ref height);
			Elements[HUD3D.HEALTH_BAR_CONTOUR_IDX] = new HUDElement(texturePath, 0, SpriteBlendMode.AlphaBlend,
				new Rectangle(titleSafeRegion.Left + appropiateMargin, titleSafeRegion.Top +
					Utility.ComputeSpriteDimensionAccordingToBackBufferHeight(6), width, height));
			
			texturePath = new string[]
					{
						"Textures\\HUD\\HealthBar\\GreenHealthBar1080",
						"Textures\\HUD\\HealthBar\\YellowHealthBar1080",
						"Textures\\HUD\\HealthBar\\RedHealthBar1080"
					};
			Utility.ComputeSpriteDimensionAccordingToBackBuffer(200, 20, ref width, ref height); 
			// The inner bar is 200 reference pixels wide and inset by the margin inside the
			// 204-wide contour. Update sets its width to Health * 2 scaled, so a health of 100
			// fills the full 200.
			Elements[HUD3D.HEALTH_BAR_IDX] = new HUDElement(texturePath, 0, SpriteBlendMode.AlphaBlend,
				new Rectangle(Elements[HUD3D.HEALTH_BAR_CONTOUR_IDX].Rectangle.Left + appropiateMargin,
					Elements[HUD3D.HEALTH_BAR_CONTOUR_IDX].Rectangle.Top + appropiateMargin, width, height));
			#endregion
			#region Fuel bar
			// The fuel contour sits below the health contour with a gap of 6 scaled pixels.
			Utility.ComputeSpriteDimensionAccordingToBackBuffer(205, 46, ref width, ref height); 
			Elements[HUD3D.FUEL_BAR_CONTOUR_IDX] = new HUDElement(
					@"Textures\HUD\FuelBar\FuelBarContour1080",  SpriteBlendMode.AlphaBlend,
					new Rectangle(titleSafeRegion.Left + appropiateMargin,
						Elements[HUD3D.HEALTH_BAR_CONTOUR_IDX].Rectangle.Bottom +
						Utility.ComputeSpriteDimensionAccordingToBackBufferHeight(6), width, height));
			// The fuel bar is only 7 pixels wide because it works as a sliding marker. Update
			// moves its X from the contour's left edge by Fuel * 2 scaled pixels; its width never
			// changes.
			Utility.ComputeSpriteDimensionAccordingToBackBuffer(7, 30, ref width, ref height);
			Elements[HUD3D.FUEL_BAR_IDX] = new HUDElement(@"Textures\HUD\FuelBar\FuelBar1080", SpriteBlendMode.AlphaBlend, 
				new Rectangle(Elements[HUD3D.FUEL_BAR_CONTOUR_IDX].Rectangle.Left,
					Elements[HUD3D.FUEL_BAR_CONTOUR_IDX].Rectangle.Top,
					width, height
				));
			// The warning icon is offset 89 by 27 scaled pixels into the fuel contour. Update
			// flashes its colour between red and white while fuel is low.
			Utility.ComputeSpriteDimensionAccordingToBackBuffer(31, 39, ref width, ref height); 
			Elements[HUD3D.FUEL_WARNING_IDX] = new HUDElement(@"Textures\HUD\FuelBar\FuelWarning1080",
				SpriteBlendMode.AlphaBlend, 
				new Rectangle(Elements[HUD3D.FUEL_BAR_CONTOUR_IDX].Rectangle.Left + 
					Utility.ComputeSpriteDimensionAccordingToBackBufferWidth(89),
					Elements[HUD3D.FUEL_BAR_CONTOUR_IDX].Rectangle.Top +
					Utility.ComputeSpriteDimensionAccordingToBackBufferHeight(27),
					width, height
				));
			#endregion
			#region Shield bar
			// The shield overlay shares the health contour's position and height and starts with
			// zero width. Update widens it in proportion to the player's shield.
			Elements[HUD3D.SHIELD_BAR_IDX] = new HUDElement(@"Textures\HUD\ShieldBar\ShieldBar1080",
                SpriteBlendMode.AlphaBlend,
				new Rectangle(Elements[HUD3D.HEALTH_BAR_CONTOUR_IDX].Rectangle.Left,
					Elements[HUD3D.HEALTH_BAR_CONTOUR_IDX].Rectangle.Top,
					0, Elements[HUD3D.HEALTH_BAR_CONTOUR_IDX].Rectangle.Height
				));
			#endregion
			#region Battery bar
			// The battery contour is right-aligned to the safe area with a 10-pixel scaled inset
			// from both the right and the top.
			Utility.ComputeSpriteDimensionAccordingToBackBuffer(112, 28, ref width, ref height);
			Elements[HUD3D.BATTERY_BAR_CONTOUR_IDX] = new HUDElement(@"Textures\HUD\BatteryBar\BatteryBarContour1080",
				SpriteBlendMode.AlphaBlend,
				new Rectangle(
					titleSafeRegion.Right - width - Utility.ComputeSpriteDimensionAccordingToBackBufferWidth(10),
					titleSafeRegion.Top + Utility.ComputeSpriteDimensionAccordingToBackBufferHeight(10),
					width, height
				));
			// The battery bar starts with zero width; Update derives it from Battery * 2 scaled.
			Utility.ComputeSpriteDimensionAccordingToBackBuffer(0, 24, ref width, ref height);
			Elements[HUD3D.BATTERY_BAR_IDX] = new HUDElement(@"Textures\HUD\BatteryBar\BatteryBar1080",
				SpriteBlendMode.AlphaBlend, 
				new Rectangle(Elements[HUD3D.BATTERY_BAR_CONTOUR_IDX].Rectangle.Left +
					appropiateMargin,
					Elements[HUD3D.BATTERY_BAR_CONTOUR_IDX].Rectangle.Top +
					appropiateMargin,
					width, height
				));
			#endregion
			#region Menu
			// The pause menu is centred in the safe area and stays hidden until the game is
			// paused.
			Utility.ComputeSpriteDimensionAccordingToBackBuffer(450, 400, ref width, ref height);
			Elements[HUD3D.MENU_IDX] = new HUDElement(@"Textures\HUD\Menu\Menu1080",
				SpriteBlendMode.AlphaBlend,
				new Rectangle(titleSafeRegion.Left + (titleSafeRegion.Right - titleSafeRegion.Left) / 2 - width / 2,
					titleSafeRegion.Top + (titleSafeRegion.Bottom - titleSafeRegion.Top) / 2 - height / 2,
					width, height
				));
			Elements[HUD3D.MENU_IDX].Active = false;
			// The selector starts 107 scaled pixels above the menu's centre, on the first item,
			// which matches menuSelection 0. Each item below it is a further menuSelectorDelta
			// down.
			Utility.ComputeSpriteDimensionAccordingToBackBuffer(311,74, ref width, ref height);
			Elements[HUD3D.MENU_SELECTOR_IDX] = new HUDElement(
				@"Textures\HUD\Menu\MenuSelector1080",
				SpriteBlendMode.AlphaBlend,
				new Rectangle(titleSafeRegion.Left + (titleSafeRegion.Right - titleSafeRegion.Left) / 2 - width / 2,
					titleSafeRegion.Top + (titleSafeRegion.Bottom - titleSafeRegion.Top) / 2 - height / 2 - Utility.ComputeSpriteDimensionAccordingToBackBufferHeight(107),
					width, height
				));
			Elements[HUD3D.MENU_SELECTOR_IDX].Active = false;
			#endregion
			#region Respawn message
			// The respawn, restart, booster and fuel-empty messages share one centred spot 22
			// unscaled pixels above the safe-area bottom. Update decides which of them is active.
			Utility.ComputeSpriteDimensionAccordingToBackBuffer(192, 44, ref width, ref height);
			Elements[HUD3D.RESPAWN_IDX] = new HUDElement(
				@"Textures\HUD\Messages\Respawn",
				SpriteBlendMode.AlphaBlend,
				new Rectangle(titleSafeRegion.Left + (titleSafeRegion.Right - titleSafeRegion.Left) / 2 - width / 2,
					titleSafeRegion.Bottom - height - 22,
					width, height
				));
			Elements[HUD3D.RESPAWN_IDX].Active = false;
			#endregion
			#region Restart level message
			// Restart-level message, shown by Update once the player is dead and the timer has run
			// out.
			Utility.ComputeSpriteDimensionAccordingToBackBuffer(255, 44, ref width, ref height);
			Elements[HUD3D.RESTART_LEVEL_IDX] = new HUDElement(
				@"Textures\HUD\Messages\RestartLevel",
				SpriteBlendMode.AlphaBlend,
				new Rectangle(titleSafeRegion.Left + (titleSafeRegion.Right - titleSafeRegion.Left) / 2 - width / 2,
					titleSafeRegion.Bottom - height - 22,
					width, height
				));
            Elements[HUD3D.RESTART_LEVEL_IDX].Active = false;
			#endregion
			#region Booster info message
			// Booster message, shown by Update while fuel is low and the booster is on.
			Utility.ComputeSpriteDimensionAccordingToBackBuffer(368, 36, ref width, ref height);
			Elements[HUD3D.BOOSTER_IDX] = new HUDElement(
				@"Textures\HUD\Messages\EngineOnOff",
				SpriteBlendMode.AlphaBlend,
				new Rectangle(titleSafeRegion.Left + (titleSafeRegion.Right - titleSafeRegion.Left) / 2 - width / 2,
					titleSafeRegion.Bottom - height - 22,
					width, height
				));
            Elements[HUD3D.BOOSTER_IDX].Active = false;
			#endregion

			// This is the vertical step between menu items: 71 reference pixels scaled by the
			// height ratio and rounded, so 71 at a ratio of 1.
			menuSelectorDelta = (int)(71 * GameEngine.BBHeightRatio + 0.5f);
			#region Time bar
			// The time bar has a fixed height of 20 at the safe-area bottom. Its starting width is
			// replaced every frame by Update with a fraction of the safe-area width.
			width = titleSafeRegion.Right; height = 20;
			Elements[HUD3D.TIMER_BAR_IDX] = new HUDElement(@"Textures\HUD\TimeBar1080",
				SpriteBlendMode.AlphaBlend,
				new Rectangle(Elements[HUD3D.HEALTH_BAR_CONTOUR_IDX].Rectangle.Left,
					titleSafeRegion.Bottom - height, width, height));
			#endregion

			// The game-over message is centred in the safe area and hidden until the player is
			// dead and time has run out.
			Utility.ComputeSpriteDimensionAccordingToBackBuffer(351, 95, ref width, ref height);
			Elements[HUD3D.GAME_OVER_IDX] = new HUDElement(@"Textures\HUD\Messages\GameOver", SpriteBlendMode.AlphaBlend,
				new Rectangle(titleSafeRegion.Left + (titleSafeRegion.Right - titleSafeRegion.Left) / 2 - width / 2,
					titleSafeRegion.Top + (titleSafeRegion.Bottom - titleSafeRegion.Top) / 2 - height / 2,
					width, height
				));
			Elements[HUD3D.GAME_OVER_IDX].Active = false;

			#region Pause bar
			// The pause bar takes the same place as the time bar. Although it starts active,
			// Update shows it only while player.TimeToPause is above zero.
			width = titleSafeRegion.Right; height = 20;
			Elements[HUD3D.PAUSE_BAR_IDX] = new HUDElement(@"Textures\HUD\PauseBar1080",
				SpriteBlendMode.AlphaBlend,
				new Rectangle(Elements[HUD3D.HEALTH_BAR_CONTOUR_IDX].Rectangle.Left,
					titleSafeRegion.Bottom - height, width, height));
			Elements[HUD3D.PAUSE_BAR_IDX].Active = true;
			#endregion

			// The fuel-tank-empty message is shown by Update when fuel reaches 0 while the player
			// is alive with the booster off.
			Utility.ComputeSpriteDimensionAccordingToBackBuffer(448, 33, ref width, ref height);
			Elements[HUD3D.FUEL_TANK_EMPTY_IDX] = new HUDElement(@"Textures\HUD\Messages\FuelTankEmpty",
                SpriteBlendMode.AlphaBlend,
				new Rectangle(titleSafeRegion.Left + (titleSafeRegion.Right - titleSafeRegion.Left) / 2 - width / 2,
					titleSafeRegion.Bottom - height - 22,
					width, height
				));
			Elements[HUD3D.FUEL_TANK_EMPTY_IDX].Active = false;

			// This message sits 100 scaled pixels above the safe-area bottom. It is shown only
			// while paused and HighScoresEngine.DoNotSave is set.
			Utility.ComputeSpriteDimensionAccordingToBackBuffer(442, 50, ref width, ref height);
			Elements[HUD3D.DO_NOT_SAVE_PROGRESS_IDX] = new HUDElement(
				@"Textures\HUD\Messages\DoNotSaveProgress",
				SpriteBlendMode.AlphaBlend,
				new Rectangle(titleSafeRegion.Left + (titleSafeRegion.Right - titleSafeRegion.Left) / 2 - width / 2,
					titleSafeRegion.Bottom - height - Utility.ComputeSpriteDimensionAccordingToBackBufferHeight(100),
					width, height
				));
			Elements[HUD3D.DO_NOT_SAVE_PROGRESS_IDX].Active = false;

			#region Slow motion bar
			// Texture index 0 is the faded contour and index 1 the full one; the element is built
			// with index 0.
			texturePath = new string[]
					{
						"Textures\\HUD\\SlowMotionBar\\SlowMotionBarContourFaded",
						"Textures\\HUD\\SlowMotionBar\\SlowMotionBarContour"
					};
			Utility.ComputeSpriteDimensionAccordingToBackBuffer(464, 66, ref width, ref height);
			Elements[HUD3D.SLOW_MOTION_BAR_CONTOUR_IDX] = new HUDElement(texturePath,
				0,
				SpriteBlendMode.AlphaBlend,
				new Rectangle(titleSafeRegion.Left + (titleSafeRegion.Right - titleSafeRegion.Left) / 2 - width / 2,
				titleSafeRegion.Top,
				width, height));
			Elements[HUD3D.SLOW_MOTION_BAR_CONTOUR_IDX].Active = true;
			texturePath = new string[]
					{
						"Textures\\HUD\\SlowMotionBar\\SlowMotionBarFaded1080",
						"Textures\\HUD\\SlowMotionBar\\SlowMotionBar1080"
					};
			// The 450-wide bar sits 6 scaled pixels inside the 464-wide contour. Update scales its
			// width by TimeToSlowMotion / MaxSlowMotionTime, so at the maximum it spans the full
			// 450 scaled pixels.
			Utility.ComputeSpriteDimensionAccordingToBackBuffer(450, 66, ref width, ref height);
			Elements[HUD3D.SLOW_MOTION_BAR_IDX] = new HUDElement(texturePath,
				0,
				SpriteBlendMode.AlphaBlend,
				new Rectangle(Elements[HUD3D.SLOW_MOTION_BAR_CONTOUR_IDX].Rectangle.Left + Utility.ComputeSpriteDimensionAccordingToBackBufferWidth(6),
				titleSafeRegion.Top,
				width, height));
			Elements[HUD3D.SLOW_MOTION_BAR_IDX].Active = true;
			#endregion

            #region Debug
            // The debug text sits in the last array slot at a fixed y of 300. It stays empty
            // unless GameEngine.Debug is set.
            debugElementIdx = 22;
            Elements[debugElementIdx] = new HUDElement(GameEngine.Font,
					"",
					Color.Green,
					titleSafeRegion.Left, 300);
            #endregion

			#endregion

			// Selection 0 matches the selector's starting position on the first menu item.
			menuSelection = 0;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Releases the player reference and the base resources.
		/// </summary>
		public override void Dispose()
		{
			// Drops the player reference before the base class releases the elements.
			player = null;

			base.Dispose();
		}

		/// <summary>
		/// Responds to the action of pressing down the Enter keyboard button when at
		/// the paused mode of the game, by either continuing playing the game, restarting
		/// the level, going to the menu, or quitting the game.
		/// </summary>
		private void EnterSelected()
		{
			// Each acting case first moves the selector up by menuSelection * menuSelectorDelta,
			// returning it to the first item to match the reset below. For example, choice 2 moves
			// it up by twice the step.
			switch (menuSelection)
			{
				case 1:
					// Restart level.
					Elements[HUD3D.MENU_SELECTOR_IDX].Rectangle.Y -= menuSelectorDelta;
					GameEngine.thisGame.RestartLevel();
					break;
				case 2:
					// Go to menu.
					Elements[HUD3D.MENU_SELECTOR_IDX].Rectangle.Y -= menuSelectorDelta * 2;
					// The menu and selector are hidden explicitly before leaving for level 0.
					Elements[HUD3D.MENU_IDX].Active = false;
					Elements[HUD3D.MENU_SELECTOR_IDX].Active = false;
                    GameEngine.thisGame.GoToLevel(0);
                    break;
				case 3:
					// Quit game.
					Elements[HUD3D.MENU_SELECTOR_IDX].Rectangle.Y -= menuSelectorDelta * 3;
					GameEngine.ExitGame();
					break;
				default:
					// Continue playing...
					break;
			}
			// Every choice, including 0 (continue), resets the selection and toggles pause.
			// Because this is only reached while paused, the toggle unpauses the game.
			menuSelection = 0;
			GameEngine.TogglePauseGame();
		}

		/// <summary>
		/// Selects the next menu item.
		/// </summary>
		private void DownPressed()
		{
			// Selection is clamped to 0 to 3, giving four menu items.
			if (menuSelection < 3)
			{
				menuSelection++;
				Elements[HUD3D.MENU_SELECTOR_IDX].Rectangle.Y += menuSelectorDelta;
			}
		}

		/// <summary>
		/// Selects the previous menu item.
		/// </summary>
		private void UpPressed()
		{
			// The selection cannot go below the first item, so the selector never moves above it.
			if (menuSelection > 0)
			{
				menuSelection--;
				Elements[HUD3D.MENU_SELECTOR_IDX].Rectangle.Y -= menuSelectorDelta;
			}
		}

		/// <summary>
		/// Behaves accordingly to the input.
		/// </summary>
		/// <param name="dt">The elapsed time.</param>
		public override void BehaveToInput(float dt)
		{
			// While the system guide overlay is shown, the game is forced into pause and all other
			// input is ignored this frame. This branch never unpauses.
			if (Guide.IsVisible)
			{
				if (!GameEngine.Paused)
					GameEngine.TogglePauseGame();
				return;
			}

			// The keyboard state is read up front because it is also used for the H toggle at the
			// end, whether paused or not.
			KeyboardHandler kb = GameEngine.InputEngine.KeyboardState;

			if (GameEngine.Paused)
			{
				// The gamepad for the active player takes priority; the keyboard is read only when
				// that pad is not connected.
				if (GameEngine.InputEngine.ButtonHandler.GamePads[(int)GameEngine.PlayerIndex].IsConnected)
				{
					ButtonHandler bb = GameEngine.InputEngine.ButtonHandler;

					// A is handled before up and down. If down arrives in the same frame, it moves
					// the selection after the game has already unpaused, and the unpaused branch
					// realigns it on the next call.
					if (bb.WasButtonPressed((int)GameEngine.PlayerIndex, Buttons.A))
					{
						EnterSelected();
					}
					// Because of the else, down wins over up when both are pressed in the same
					// frame.
					if (bb.WasButtonPressed((int)GameEngine.PlayerIndex, Buttons.DPadDown) ||
						bb.WasButtonPressed((int)GameEngine.PlayerIndex, Buttons.LeftThumbstickDown))
					{
						DownPressed();
					}
					else if (bb.WasButtonPressed((int)GameEngine.PlayerIndex, Buttons.DPadUp) ||
						bb.WasButtonPressed((int)GameEngine.PlayerIndex, Buttons.LeftThumbstickUp))
					{
						UpPressed();
					}
				}
				else
				{
					if (kb.WasKeyPressed(Keys.Enter))
					{
						EnterSelected();
					}
					if (kb.WasKeyPressed(Keys.Down))
					{
						DownPressed();
					}
					else if (kb.WasKeyPressed(Keys.Up))
					{
						UpPressed();
					}
				}

				// The PauseMode effect is switched on once when pausing, then updated every frame
				// while it is active.
				if (!GameEngine.GraphicsEngine.GetTransitionEffectState(TransitionEffect.TransitionEffectType.PauseMode))
				{
					GameEngine.GraphicsEngine.SetTransitionEffectState(TransitionEffect.TransitionEffectType.PauseMode, true);
				}
				if (GameEngine.GraphicsEngine.TransitionEffects[(int)TransitionEffect.TransitionEffectType.PauseMode].IsActive)
				{
					GameEngine.GraphicsEngine.TransitionEffects[(int)TransitionEffect.TransitionEffectType.PauseMode].Update();
				}
			}
			else
			{
				// While unpaused, the selector is pulled back to the first item. The shift is
				// normally zero, but it undoes any selection moves made in the frame the game was
				// unpaused.
				Elements[HUD3D.MENU_SELECTOR_IDX].Rectangle.Y -= menuSelection * menuSelectorDelta;
				menuSelection = 0;

				// On leaving pause, PauseMode is turned off and Depixelization is started. This
				// happens only once, because the check passes only while PauseMode is still on.
				if (GameEngine.GraphicsEngine.GetTransitionEffectState(TransitionEffect.TransitionEffectType.PauseMode))
				{
					GameEngine.GraphicsEngine.SetTransitionEffectState(TransitionEffect.TransitionEffectType.PauseMode, false);
					GameEngine.GraphicsEngine.SetTransitionEffectState(TransitionEffect.TransitionEffectType.Depixelization, true);
				}

				if (GameEngine.GraphicsEngine.TransitionEffects[(int)TransitionEffect.TransitionEffectType.Depixelization].IsActive)
				{
					GameEngine.GraphicsEngine.TransitionEffects[(int)TransitionEffect.TransitionEffectType.Depixelization].Update();
				}
			}

			// The best-time toggle works both while paused and while playing, through Back on the
			// gamepad or H on the keyboard.
			if (GameEngine.InputEngine.ButtonHandler.GamePads[(int)GameEngine.PlayerIndex].IsConnected)
			{
				if (GameEngine.InputEngine.ButtonHandler.WasButtonPressed((int)GameEngine.PlayerIndex,
						Buttons.Back))
				{
					Elements[HUD3D.BEST_TIME_IDX].Active = !Elements[HUD3D.BEST_TIME_IDX].Active;
				}
			}
			else if (kb.WasKeyPressed(Keys.H))
			{
				Elements[HUD3D.BEST_TIME_IDX].Active = !Elements[HUD3D.BEST_TIME_IDX].Active;
			}
		}

		/// <summary>
		/// Updates the player stats.
		/// </summary>
		/// <param name="dt">The elapsed time.</param>
		public override void Update(float dt)
		{
			// elapsedTime counts down from fuelWarningTime and reloads when it reaches zero,
			// making a sawtooth with that period. With a period of 1, the fuel warning is red
			// while the value is below 0.5 and white otherwise.
			elapsedTime -= dt;
			if (elapsedTime <= 0)
			{
				elapsedTime = fuelWarningTime;
			}

			#region Prepare information to display.
			// Time

            Elements[HUD3D.TIMER_IDX].Text = GameEngine.GameTimer.CurrentTime.ToString("F2");
			// The bar width is the fraction of the level's starting time left, times the safe-area
			// width. For example, 30 of 60 on a 1200-wide area gives 600. The cast assumes the
			// current level is an OM3DLevel.
			Elements[HUD3D.TIMER_BAR_IDX].Rectangle.Width =
				(int)(GameEngine.GameTimer.CurrentTime / ((OM3DLevel)GameEngine.thisGame.CurrentLevel).StartingTime *
				(GameEngine.TitleSafeArea.Right - GameEngine.TitleSafeArea.Left));
			// This clamp keeps the bar within the safe area when the current time exceeds the
			// level's starting time.
			if (Elements[HUD3D.TIMER_BAR_IDX].Rectangle.Width >
                GameEngine.TitleSafeArea.Right -  GameEngine.TitleSafeArea.Left)
			{
				Elements[HUD3D.TIMER_BAR_IDX].Rectangle.Width = 
                    GameEngine.TitleSafeArea.Right - GameEngine.TitleSafeArea.Left;
			}
			// The timer text follows the right end of the bar, shifted left 10 pixels per
			// character, and is clamped so it never starts before the safe-area left edge.
			Elements[HUD3D.TIMER_IDX].PosX = GameEngine.TitleSafeArea.Left +
				Elements[HUD3D.TIMER_BAR_IDX].Rectangle.Width - 
                Elements[HUD3D.TIMER_IDX].Text.Length * 10;
            if (Elements[HUD3D.TIMER_IDX].PosX < GameEngine.TitleSafeArea.Left)
            {
                Elements[HUD3D.TIMER_IDX].PosX = GameEngine.TitleSafeArea.Left;
            }
			// Below 20, the timer flashes once per whole unit of time. An even integer part (18.7
			// gives 18) hides the bar and turns the text red; an odd one (19.4 gives 19) restores
			// both.
			if (GameEngine.GameTimer.CurrentTime < 20)
			{
                if (((int)GameEngine.GameTimer.CurrentTime) % 2 == 0)
                {
                    Elements[HUD3D.TIMER_BAR_IDX].Active = false;
                    Elements[HUD3D.TIMER_IDX].Color = Color.Red;
                }
                else
                {
                    Elements[HUD3D.TIMER_IDX].Color = Color.White;
                    Elements[HUD3D.TIMER_BAR_IDX].Active = true;
                }
			}
            else
            {
                Elements[HUD3D.TIMER_BAR_IDX].Active = true;
                Elements[HUD3D.TIMER_IDX].Color = Color.White;
            }

			// The best-time string is rebuilt only while it is visible.
			if (Elements[HUD3D.BEST_TIME_IDX].Active)
			{
				Elements[HUD3D.BEST_TIME_IDX].Text = "Best:  " + GameEngine.HighScoresEngine.GetCurrentLevelBestTime();
			}

			// Shield and health
			if (player.Health <= 25)
			{
				// At 25 or below the red textures are used, from 26 to 50 the yellow ones, and
				// above that the green ones; contour and bar always switch together.
				Elements[HUD3D.HEALTH_BAR_CONTOUR_IDX].ChangeTexture(2);
				Elements[HUD3D.HEALTH_BAR_IDX].ChangeTexture(2);
			}
			else if (player.Health <= 50)
			{
				Elements[HUD3D.HEALTH_BAR_CONTOUR_IDX].ChangeTexture(1);
				Elements[HUD3D.HEALTH_BAR_IDX].ChangeTexture(1);
			}
			else
			{
				Elements[HUD3D.HEALTH_BAR_CONTOUR_IDX].ChangeTexture(0);
				Elements[HUD3D.HEALTH_BAR_IDX].ChangeTexture(0);
			}

			// The width is Health * 2 scaled by the width ratio and rounded. For example, health
			// 50 at a ratio of 1.5 gives 150.
			Elements[HUD3D.HEALTH_BAR_IDX].Rectangle.Width = 
				(int)(player.Health * 2 * GameEngine.BBWidthRatio + 0.5f);

			// Fuel
			if (player.Fuel < 25)
			{
				// With fuel under 25, the warning icon is red during the lower half of each
				// elapsedTime cycle and white during the upper half.
				if (elapsedTime < fuelWarningTime * 0.5f)
				{
					Elements[HUD3D.FUEL_WARNING_IDX].Color = Color.Red;
				}
				else
				{
					Elements[HUD3D.FUEL_WARNING_IDX].Color = Color.White;
				}
				// While alive, the booster message follows boosterIsOn, and the empty-tank message
				// appears once fuel reaches 0 with the booster off. When the player is dead, both
				// are hidden.
				if (player.Health > 0)
				{
					if (player.boosterIsOn)
					{
						Elements[HUD3D.BOOSTER_IDX].Active = true;
					}
					else
					{
						Elements[HUD3D.BOOSTER_IDX].Active = false;
						if (player.Fuel <= 0)
						{
							Elements[HUD3D.FUEL_TANK_EMPTY_IDX].Active = true;
						}
					}
				}
				else
				{
					Elements[HUD3D.BOOSTER_IDX].Active = false;
					Elements[HUD3D.FUEL_TANK_EMPTY_IDX].Active = false;
				}
			}
			else
			{
				// Fuel at 25 or above clears the warning colour and both fuel messages.
				Elements[HUD3D.FUEL_WARNING_IDX].Color = Color.White;
				Elements[HUD3D.BOOSTER_IDX].Active = false;
				Elements[HUD3D.FUEL_TANK_EMPTY_IDX].Active = false;
			}

			// The marker moves right by Fuel * 2 scaled pixels from the contour's left edge; fuel
			// 40 at a ratio of 1 places it 80 pixels in.
			Elements[HUD3D.FUEL_BAR_IDX].Rectangle.X = 
				Elements[HUD3D.FUEL_BAR_CONTOUR_IDX].Rectangle.Left +
				(int)(player.Fuel * 2 * GameEngine.BBWidthRatio + 0.5f);

			// Shield
			if (player.Shield > 0)
			{
				// A shield of 15 spans the health contour's full width, and smaller values span a
				// proportional part of it.
				Elements[HUD3D.SHIELD_BAR_IDX].Rectangle.Width = 
					(int)((player.Shield / 15) * Elements[HUD3D.HEALTH_BAR_CONTOUR_IDX].Rectangle.Width);
			}
			else if (Elements[HUD3D.SHIELD_BAR_IDX].Rectangle.Width != 0)
			{
				Elements[HUD3D.SHIELD_BAR_IDX].Rectangle.Width = 0;
			}

			// Battery
			if (player.Battery > 0)
			{
				// A contour hidden by zero width is restored to 112 scaled pixels when the battery
				// returns. An empty battery zeroes both the contour and the bar, which hides them.
				if (Elements[HUD3D.BATTERY_BAR_CONTOUR_IDX].Rectangle.Width == 0)
				{
					Elements[HUD3D.BATTERY_BAR_CONTOUR_IDX].Rectangle.Width = 
                        (int)(112 * GameEngine.BBWidthRatio + 0.5f);
				}

				Elements[HUD3D.BATTERY_BAR_IDX].Rectangle.Width = 
					(int)(player.Battery * 2 * GameEngine.BBWidthRatio + 0.5f);
			}
			else if (Elements[HUD3D.BATTERY_BAR_CONTOUR_IDX].Rectangle.Width != 0)
			{
				Elements[HUD3D.BATTERY_BAR_CONTOUR_IDX].Rectangle.Width = 0;
				Elements[HUD3D.BATTERY_BAR_IDX].Rectangle.Width = 0;
			}

			// Pause menu
			if (GameEngine.Paused)
			{
				// The menu and selector are shown only while paused, and the save warning only
				// when saving is disabled.
				Elements[HUD3D.MENU_IDX].Active = true;
				Elements[HUD3D.MENU_SELECTOR_IDX].Active = true;
                if (GameEngine.HighScoresEngine.DoNotSave)
                {
                    Elements[HUD3D.DO_NOT_SAVE_PROGRESS_IDX].Active = true;
                }
                else
                {
                    Elements[HUD3D.DO_NOT_SAVE_PROGRESS_IDX].Active = false;
                }
			}
			else
			{
				Elements[HUD3D.MENU_IDX].Active = false;
				Elements[HUD3D.MENU_SELECTOR_IDX].Active = false;
                Elements[HUD3D.DO_NOT_SAVE_PROGRESS_IDX].Active = false;
			}

			// At exactly zero health, the respawn message shows while time remains. Once time is
			// up, restart is shown instead, and game over appears only while not paused, so it is
			// not drawn over the menu.
			if (player.Health == 0)
			{
				if (GameEngine.GameTimer.CurrentTime > 0)
				{
					Elements[HUD3D.RESPAWN_IDX].Active = true;
				}
				else
				{
					Elements[HUD3D.RESPAWN_IDX].Active = false;
					Elements[HUD3D.RESTART_LEVEL_IDX].Active = true;
					if (!GameEngine.Paused)
					{
						Elements[HUD3D.GAME_OVER_IDX].Active = true;
					}
					else
					{
						Elements[HUD3D.GAME_OVER_IDX].Active = false;
					}
				}
			}
			else
			{
				Elements[HUD3D.RESPAWN_IDX].Active = false;
				Elements[HUD3D.RESTART_LEVEL_IDX].Active = false;
				Elements[HUD3D.GAME_OVER_IDX].Active = false;
			}

			// A TimeToPause of 15 fills the safe-area width, and smaller values fill a
			// proportional part of it.
			if (player.TimeToPause > 0)
			{
				Elements[HUD3D.PAUSE_BAR_IDX].Active = true;
				Elements[HUD3D.PAUSE_BAR_IDX].Rectangle.Width =
					(int)(player.TimeToPause / 15 * 
                    (GameEngine.TitleSafeArea.Right - GameEngine.TitleSafeArea.Left));
			}
			else
			{
				Elements[HUD3D.PAUSE_BAR_IDX].Active = false;
			}

			// The slow-motion bar shows only while time remains, with a width proportional to the
			// remaining share of MaxSlowMotionTime.
			if (player.TimeToSlowMotion > 0)
			{
				Elements[HUD3D.SLOW_MOTION_BAR_IDX].Active = true;
				Elements[HUD3D.SLOW_MOTION_BAR_IDX].Rectangle.Width =
					(int)((player.TimeToSlowMotion / player.MaxSlowMotionTime) * Utility.ComputeSpriteDimensionAccordingToBackBufferWidth(450));
			}
			else
			{
				Elements[HUD3D.SLOW_MOTION_BAR_IDX].Active = false;
			}

            // Debug mode lists the potentially viewable area indices and the player's position.
            // For each potential area (-1 means none), it shows the player's offset from that
            // area's position, labelled from 1. The second area is printed only if the first index
            // lies within the areas array.
            if (GameEngine.Debug)
            {
                string str = string.Empty;
                for (int ii = 0; ii < ((OM3DLevel)GameEngine.thisGame.CurrentLevel).potentialViewableAreas.Count; ii++)
                {
                    str += ((OM3DLevel)GameEngine.thisGame.CurrentLevel).potentialViewableAreas[ii] + ", ";
                }
                Elements[debugElementIdx].Text = "Visible Areas = " + str;
                Elements[debugElementIdx].Text += "\nReal Position = " +
                    player.Position.X + " | " + player.Position.Y;
                if (player.potentialAreas[0] != -1)
                {
                    str = string.Empty;
                    if (player.potentialAreas[0] <
                        ((OM3DLevel)GameEngine.thisGame.CurrentLevel).areas.Length)
                    {
                        str += "\nA" + (player.potentialAreas[0] + 1) + ": " +
                            (player.Position.X - ((OM3DLevel)GameEngine.thisGame.CurrentLevel).areas[player.potentialAreas[0]].position.X) + " | " +
                            (player.Position.Y - ((OM3DLevel)GameEngine.thisGame.CurrentLevel).areas[player.potentialAreas[0]].position.Y) +
                            "\n";
                        if (player.potentialAreas[1] != -1)
                        {
                            str += "A" + (player.potentialAreas[1] + 1) + ": " +
                            (player.Position.X - ((OM3DLevel)GameEngine.thisGame.CurrentLevel).areas[player.potentialAreas[1]].position.X) + " | " +
                            (player.Position.Y - ((OM3DLevel)GameEngine.thisGame.CurrentLevel).areas[player.potentialAreas[1]].position.Y);
                        }
                    }

                    Elements[debugElementIdx].Text += str;
                }
            }
            else
            {
                Elements[debugElementIdx].Text = string.Empty;
            }

			#endregion

			// The base update runs last, after every element's text, colour, size and visibility
			// has been set for this frame.
			base.Update(dt);
		}
		#endregion
	}
}
