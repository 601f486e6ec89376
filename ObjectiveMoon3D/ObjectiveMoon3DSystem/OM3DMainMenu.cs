/*
 * Runs the main menu as a playable level whose screens are separate 3D areas (title, instructions,
 * more info, settings, credits, level picker), with the camera sliding from one to another. Each
 * frame BehaveToInput reads the connected gamepad, or the keyboard if none is connected, and sends
 * presses to small handlers. Those handlers change two shared fields: selectedMenuItem, which
 * screen is shown, and highlightedMenuItem, which entry Enter acts on. A screen change stores a
 * camera source and destination and starts a countdown; UpdateMapAI moves the camera along that
 * path, and input is ignored until the countdown reaches zero. UpdateMapAI also pulses the
 * highlighted entry's tint, shows the level-picker HUD and places the settings volume markers from
 * the current volumes.
 */
using System;
using System.Linq;

using IxveRix;
using IxveRix.GameSystem;
using IxveRix.GameHelpers;
using IxveRix.Input;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;

using TransitionEffect = IxveRix.Graphics.Shaders.TransitionEffect;

using GameEngine3D.ObjectiveMoon3DSystem.Characters;

namespace GameEngine3D.ObjectiveMoon3DSystem
{
    /// <summary>
    /// A level subclass, so the engine drives it like any level: BehaveToInput for input,
    /// UpdateMapAI each frame, ResetForNextLevel when it is entered again, and PerformCameraCulling
    /// for counting.
    /// </summary>
    public class OM3DMainMenu : OM3DLevel
    {
        /// <summary>
        /// The numeric values are used as indices. NEWGAME through EXIT (0 to 4) index the title
        /// area's Items, and every value except GAMESCREENSHOTS may index GameEngine.Loaders[1] for
        /// tinting. DownPressed and UpPressed step through the values by adding or subtracting one,
        /// so reordering this enum changes which object each entry lights.
        /// </summary>
        public enum MenuItemType
        {
            NEWGAME = 0,
            INSTRUCTIONS,
            SETTINGS,
            CREDITS,
            EXIT,
            BACK,
            MOREINFO,
            VOLUMETRACKER,
            START,
            MAIN,
            LEVELPICKER,
            GAMESCREENSHOTS
        }

        /// <summary>
        /// The entry that Enter acts on and whose tint UpdateMapAI pulses. It changes only through
        /// the handlers below.
        /// </summary>
        private MenuItemType highlightedMenuItem;
        /// <summary>
        /// The screen currently shown. MAIN is the title menu, and LEVELPICKER, SETTINGS,
        /// INSTRUCTIONS, MOREINFO, CREDITS and GAMESCREENSHOTS are the other screens.
        /// </summary>
        public  MenuItemType selectedMenuItem;
        /// <summary>
        /// Hold both cursor fields while the screenshot overlay is open, so closing the overlay
        /// returns to the same screen and entry.
        /// </summary>
        private MenuItemType savedSelectedMenuItem, savedHighlightedMenuItem;

        /// <summary>
        /// elapsedTime drops by 2 per unit of dt from initialColor and is used as the RGB tint of
        /// the highlighted entry. It restarts at 2.0 when it reaches zero, so one pulse lasts one
        /// dt unit; at dt = 0.016 it loses 0.032 per frame, about 63 frames per pulse.
        /// </summary>
        private float elapsedTime;
        private float initialColor;

        /// <summary>
        /// cameraTransitionTime counts down from cameraTransitionTotalTime. While it is above zero,
        /// BehaveToInput and EnterSelected return early and UpdateMapAI moves the camera.
        /// </summary>
        private float cameraTransitionTime, cameraTransitionTotalTime;
        /// <summary>
        /// Both positions are an area position pulled back 760 units along -AxisZ. The same offset
        /// is used for every screen, so each screen is framed the same way.
        /// </summary>
        private Vector3 cameraSourcePos, cameraDestinationPos;
        private OM3DHUDMainMenu mainMenuHud;

        /// <summary>
        /// The level started by START. RightThumbPressed keeps it between 1 and Levels.Length - 1.
        /// </summary>
        private int desiredStartLevel;

        /// <summary>
        /// ShowGameScreenShots records whether the trial-mode screenshot overlay is open.
        /// desiredGameScreenShot is changed only while that overlay owns input.
        /// </summary>
        private bool ShowGameScreenShots;
        private int desiredGameScreenShot;

        /// <summary>
        /// Sets the menu to the title screen with NEWGAME highlighted, fixes the list of updated
        /// areas, and links particle collisions to the scene geometry.
        /// </summary>
        public OM3DMainMenu(initLevelMethodDelegate initLevel, initLevelMethodDelegate resetLevel, int levelIndex) :
            base(initLevel, resetLevel, levelIndex)
        {
            selectedMenuItem = MenuItemType.MAIN;
            highlightedMenuItem = MenuItemType.NEWGAME;

            // The title's first item keeps its two particle systems looping from the start,
            // because NEWGAME is highlighted first.
            areas[(int)Area.MENU_TITLE].Items[0].ParticleSystemsList[0].RunOnce = false;
            areas[(int)Area.MENU_TITLE].Items[0].ParticleSystemsList[1].RunOnce = false;

            // The pulse begins at the top of its cycle.
            initialColor = 2.0f;
            elapsedTime = initialColor;

            // This list decides which areas UpdateMapAI updates and PerformCameraCulling tests.
            // GetPotentialVisibleAreas is empty, so the list stays as set here and in
            // ResetForNextLevel.
            potentialViewableAreas.Add((int)Area.MENU_TITLE);
            potentialViewableAreas.Add((int)Area.INSTRUCTIONS);
            potentialViewableAreas.Add((int)Area.CREDITS);
            potentialViewableAreas.Add((int)Area.MOREINFO);
            potentialViewableAreas.Add((int)Area.SETTINGS);
            potentialViewableAreas.Add((int)Area.LEVELPICKER);

            Area areaTemp = areas[(int)Area.MENU_TITLE];
            // Particles of the title area's first system are given collision data for the title
            // area, the credits area, and each title item that has collision data. Items without
            // collision data are skipped.
            if (areaTemp.ParticleSystemsList != null)
            {
                areaTemp.ParticleSystemsList[0].AddObjectCollisionData(ref areaTemp.CollisionData);
                areaTemp.ParticleSystemsList[0].AddObjectCollisionData(ref areas[(int)Area.CREDITS].CollisionData);

                for (int i = 0; i < areaTemp.Items.Length; i++)
                    if (areaTemp.Items[i].CollisionData != null)
                        areaTemp.ParticleSystemsList[0].AddObjectCollisionData(ref areaTemp.Items[i].CollisionData);
            }

            // The camera slide lasts 1.0 in the same units as dt.
            cameraTransitionTotalTime = 1.0f;
            cameraTransitionTime = 0.0f;

            // The cast throws if the game or its hudMainMenu is not the expected type, so
            // construction needs the HUD to exist already.
            mainMenuHud = (OM3DHUDMainMenu)((ObjectiveMoon3D)GameEngine.thisGame).hudMainMenu;

            // Level 1 is the first level offered in the picker, and RightThumbPressed never moves
            // it below 1.
            desiredStartLevel = 1;

            ShowGameScreenShots = false;
            desiredGameScreenShot = 0;
        }

        /// <summary>
        /// Clears the HUD reference before the base class releases the level's own resources.
        /// </summary>
        public override void  Dispose()
        {
            mainMenuHud = null;
 	        base.Dispose();
        }

        /// <summary>
        /// Turning an entry on only sets its particle systems to loop when onItems is true. The
        /// pulsing tint itself comes from UpdateMapAI, so turning on with onItems false changes
        /// nothing. Turning off sets both particle systems to run once and restores the entry's
        /// tint in Loaders[1]. areaIdx is read only when onItems is true.
        /// </summary>
        private void  HighlightMenuItem(int areaIdx, bool onItems, MenuItemType item, bool on)
        {
            if( on )
            {
                if( onItems )
                {
                    areas[areaIdx].Items[(int)item].ParticleSystemsList[0].RunOnce = false;
                    areas[areaIdx].Items[(int)item].ParticleSystemsList[1].RunOnce = false;
                }
            }
            else
            {
                if( onItems )
                {
                    areas[areaIdx].Items[(int)item].ParticleSystemsList[0].RunOnce = true;
                    areas[areaIdx].Items[(int)item].ParticleSystemsList[1].RunOnce = true;
                    GameEngine.Loaders[1][(int)item].RestoreTintColor();
                }
                else
                    GameEngine.Loaders[1][(int)item].RestoreTintColor();
            }
        }	

        /// <summary>
        /// Reads the input devices and applies them to the menu.
        /// </summary>
        public override void BehaveToInput()
        {
            // No input is taken while the system Guide overlay is shown, while the camera is
            // sliding, or before a player index is chosen.
            if (Guide.IsVisible || cameraTransitionTime > 0.0f || !GameEngine.playerIndexSet)
                return;
            // A connected pad for the chosen player takes priority. The keyboard is read only when
            // that pad is absent.
            if (GameEngine.InputEngine.ButtonHandler.GamePads[(int)GameEngine.PlayerIndex].IsConnected)
            {
                ButtonHandler buttonHandler = GameEngine.InputEngine.ButtonHandler;
                GamePadState gamePad = GameEngine.InputEngine.ButtonHandler.GamePads[(int)GameEngine.PlayerIndex];

                // Enter, down and up are exclusive within one frame, so only the first match in
                // this order acts.
                if (buttonHandler.WasButtonPressed((int)GameEngine.PlayerIndex, Buttons.A))
                    EnterSelected();
                else if (buttonHandler.WasButtonPressed((int)GameEngine.PlayerIndex, Buttons.DPadDown) ||
                        buttonHandler.WasButtonPressed((int)GameEngine.PlayerIndex, Buttons.LeftThumbstickDown))
                    DownPressed();
                else if (buttonHandler.WasButtonPressed((int)GameEngine.PlayerIndex, Buttons.DPadUp) ||
                    buttonHandler.WasButtonPressed((int)GameEngine.PlayerIndex, Buttons.LeftThumbstickUp))
                    UpPressed();

                // The raw stick value is passed on, so holding the stick keeps changing the
                // effects volume each frame by 0.01 times the deflection. For example, half
                // deflection adds 0.005 per frame.
                if (gamePad.ThumbSticks.Left.X != 0)
                    LeftThumbPressed(gamePad.ThumbSticks.Left.X);

                // On the level picker and the screenshot overlay, right and left must be separate
                // presses that step one item each. On other screens the right stick's X value is
                // passed on every frame, which in settings changes the music volume.
                if (selectedMenuItem == MenuItemType.LEVELPICKER || selectedMenuItem == MenuItemType.GAMESCREENSHOTS)
                {
                    if (buttonHandler.WasButtonPressed((int)GameEngine.PlayerIndex, Buttons.DPadRight) || buttonHandler.WasButtonPressed((int)GameEngine.PlayerIndex, Buttons.RightThumbstickRight))
                        RightThumbPressed(1);
                    else if (buttonHandler.WasButtonPressed((int)GameEngine.PlayerIndex, Buttons.DPadLeft) || buttonHandler.WasButtonPressed((int)GameEngine.PlayerIndex, Buttons.RightThumbstickLeft))
                        RightThumbPressed(-1);
                }
                else if (gamePad.ThumbSticks.Right.X != 0)
                    RightThumbPressed(gamePad.ThumbSticks.Right.X);

                if (buttonHandler.WasButtonPressed((int)GameEngine.PlayerIndex, Buttons.Back))
                {
                    BackPressed();
                }

                if (buttonHandler.WasButtonPressed((int)GameEngine.PlayerIndex, Buttons.Y))
                {
                    ToggleShowGameScreenShots();
                }

                if (buttonHandler.WasButtonPressed((int)GameEngine.PlayerIndex, Buttons.X))
                    XKeyPressed();
              
            }
            else
            {
                // On the keyboard, Ctrl with an arrow stands for the left stick (effects volume),
                // and a plain arrow stands for the right stick (music, level or screenshot steps).
                KeyboardHandler keyboardHandler = GameEngine.InputEngine.KeyboardState;

                if (keyboardHandler.WasKeyPressed(Keys.Enter))
                    EnterSelected();
                else if (keyboardHandler.WasKeyPressed(Keys.Down))
                    DownPressed();
                else if (keyboardHandler.WasKeyPressed(Keys.Up))
                    UpPressed();

                if (keyboardHandler.IsHoldingKey(Keys.LeftControl))
                {
                    if (keyboardHandler.WasKeyPressed(Keys.Right))
                        LeftThumbPressed(1.0f);
                    else if (keyboardHandler.WasKeyPressed(Keys.Left))
                        LeftThumbPressed(-1.0f);
                }
                else if (keyboardHandler.WasKeyPressed(Keys.Right))
                    RightThumbPressed(1.0f);
                else if (keyboardHandler.WasKeyPressed(Keys.Left))
                    RightThumbPressed(-1.0f);

                if (keyboardHandler.WasKeyPressed(Keys.Escape))
                    BackPressed();

                if (keyboardHandler.WasKeyPressed(Keys.Y))
                    ToggleShowGameScreenShots();

                if (keyboardHandler.WasKeyPressed(Keys.X))
                    XKeyPressed();
            }
        }

        /// <summary>
        /// Acts on highlightedMenuItem, not on the current screen. The selection sound plays before
        /// the switch, so it sounds even for entries that do nothing.
        /// </summary>
        private void EnterSelected()
        {
            if (cameraTransitionTime > 0.0f)
                return;

            GameEngine.SoundEngine.Play("menuitem_selected");

            switch (highlightedMenuItem)
            {
                // Starts the chosen level only if the high-score data shows it unlocked. A locked
                // level leaves the picker open and stops the title's particle loop.
                case OM3DMainMenu.MenuItemType.START:
                    selectedMenuItem = OM3DMainMenu.MenuItemType.LEVELPICKER;

                    if (areas[(int)Area.MENU_TITLE].ParticleSystemsList != null)
                        areas[(int)Area.MENU_TITLE].ParticleSystemsList[0].RunOnce = true;

                    if (!GameEngine.HighScoresEngine.GetLevelData(desiredStartLevel).Locked)
                    {
                        // LevelReached is set before GoToLevel so that the starting level is
                        // recorded before the change.
                        GameEngine.HighScoresEngine.LevelReached = desiredStartLevel;
                        GameEngine.thisGame.GoToLevel(desiredStartLevel);
                    }
                    break;
                // Opens the level picker with START highlighted and slides the camera from the
                // title to the picker.
                case OM3DMainMenu.MenuItemType.NEWGAME:
                    selectedMenuItem = OM3DMainMenu.MenuItemType.LEVELPICKER;
                    highlightedMenuItem = OM3DMainMenu.MenuItemType.START;

                    cameraSourcePos = areas[(int)Area.MENU_TITLE].position - BodyCoordinates.AxisZ * 760.0f;
                    cameraDestinationPos = areas[(int)Area.LEVELPICKER].position - BodyCoordinates.AxisZ * 760.0f;
                    cameraTransitionTime = cameraTransitionTotalTime;
                    break;
                case OM3DMainMenu.MenuItemType.INSTRUCTIONS:
                    selectedMenuItem = OM3DMainMenu.MenuItemType.INSTRUCTIONS;
                    highlightedMenuItem = OM3DMainMenu.MenuItemType.BACK;

                    cameraSourcePos = areas[(int)Area.MENU_TITLE].position - BodyCoordinates.AxisZ * 760.0f;
                    cameraDestinationPos = areas[(int)Area.INSTRUCTIONS].position - BodyCoordinates.AxisZ * 760.0f;
                    cameraTransitionTime = cameraTransitionTotalTime;
                    break;
                case OM3DMainMenu.MenuItemType.SETTINGS:
                    selectedMenuItem = OM3DMainMenu.MenuItemType.SETTINGS;
                    highlightedMenuItem = OM3DMainMenu.MenuItemType.BACK;

                    cameraSourcePos = areas[(int)Area.MENU_TITLE].position - BodyCoordinates.AxisZ * 760.0f;
                    cameraDestinationPos = areas[(int)Area.SETTINGS].position - BodyCoordinates.AxisZ * 760.0f;
                    cameraTransitionTime = cameraTransitionTotalTime;

                    break;
                case OM3DMainMenu.MenuItemType.CREDITS:
                    selectedMenuItem = OM3DMainMenu.MenuItemType.CREDITS;
                    highlightedMenuItem = OM3DMainMenu.MenuItemType.BACK;

                    cameraSourcePos = areas[(int)Area.MENU_TITLE].position - BodyCoordinates.AxisZ * 760.0f;
                    cameraDestinationPos = areas[(int)Area.CREDITS].position - BodyCoordinates.AxisZ * 760.0f;
                    cameraTransitionTime = cameraTransitionTotalTime;
                    break;
                // BACK chooses its target from the current screen. Instructions, settings and
                // credits return to the title, more info returns to instructions, and the level
                // picker returns to the title.
                case OM3DMainMenu.MenuItemType.BACK:
                    GameEngine.Loaders[1][(int)OM3DMainMenu.MenuItemType.BACK].RestoreTintColor();
                    if (selectedMenuItem == OM3DMainMenu.MenuItemType.INSTRUCTIONS ||
                        selectedMenuItem == OM3DMainMenu.MenuItemType.SETTINGS ||
                        selectedMenuItem == OM3DMainMenu.MenuItemType.CREDITS)
                    {
                        if (selectedMenuItem == OM3DMainMenu.MenuItemType.INSTRUCTIONS)
                        {
                            cameraSourcePos = areas[(int)Area.INSTRUCTIONS].position - BodyCoordinates.AxisZ * 760.0f;
                            cameraDestinationPos = areas[(int)Area.MENU_TITLE].position - BodyCoordinates.AxisZ * 760.0f;
                        }
                        else if (selectedMenuItem == OM3DMainMenu.MenuItemType.SETTINGS)
                        {
                            cameraSourcePos = areas[(int)Area.SETTINGS].position - BodyCoordinates.AxisZ * 760.0f;
                            cameraDestinationPos = areas[(int)Area.MENU_TITLE].position - BodyCoordinates.AxisZ * 760.0f;

                            // Leaving settings is the point where SaveHighScores is called.
                            GameEngine.HighScoresEngine.SaveHighScores();
                        }
                        else if (selectedMenuItem == OM3DMainMenu.MenuItemType.CREDITS)
                        {
                            cameraSourcePos = areas[(int)Area.CREDITS].position - BodyCoordinates.AxisZ * 760.0f;
                            cameraDestinationPos = areas[(int)Area.MENU_TITLE].position - BodyCoordinates.AxisZ * 760.0f;
                        }

                        // The title cursor lands on the entry that opened the screen. This works
                        // because INSTRUCTIONS, SETTINGS and CREDITS share their values with the
                        // title item indices; leaving credits puts the cursor on item 3.
                        highlightedMenuItem = selectedMenuItem;
                        selectedMenuItem = OM3DMainMenu.MenuItemType.MAIN;
                    }
                    else if (selectedMenuItem == OM3DMainMenu.MenuItemType.MOREINFO)
                    {
                        highlightedMenuItem = OM3DMainMenu.MenuItemType.BACK;
                        selectedMenuItem = OM3DMainMenu.MenuItemType.INSTRUCTIONS;

                        cameraSourcePos = areas[(int)Area.MOREINFO].position - BodyCoordinates.AxisZ * 760.0f;
                        cameraDestinationPos = areas[(int)Area.INSTRUCTIONS].position - BodyCoordinates.AxisZ * 760.0f;
                    }
                    else if( selectedMenuItem == OM3DMainMenu.MenuItemType.LEVELPICKER )
                    {
                        highlightedMenuItem = OM3DMainMenu.MenuItemType.NEWGAME;
                        selectedMenuItem = OM3DMainMenu.MenuItemType.MAIN;

                        cameraSourcePos = areas[(int)Area.LEVELPICKER].position - BodyCoordinates.AxisZ * 760.0f;
                        cameraDestinationPos = areas[(int)Area.MENU_TITLE].position - BodyCoordinates.AxisZ * 760.0f;

                        // Hides the picker's HUD elements at once, rather than waiting for the
                        // next UpdateMapAI.
                        mainMenuHud.AffectLevelPickerElements(false);
                    }

                    // The slide starts for every BACK case, after the branch above has set its
                    // positions.
                    cameraTransitionTime = cameraTransitionTotalTime;
                    break;
                // More info is reachable only from the instructions screen, so the slide always
                // starts from the instructions area.
                case OM3DMainMenu.MenuItemType.MOREINFO:
                    GameEngine.Loaders[1][(int)OM3DMainMenu.MenuItemType.MOREINFO].RestoreTintColor();
                    selectedMenuItem = OM3DMainMenu.MenuItemType.MOREINFO;
                    highlightedMenuItem = OM3DMainMenu.MenuItemType.BACK;

                    cameraSourcePos = areas[(int)Area.INSTRUCTIONS].position - BodyCoordinates.AxisZ * 760.0f;
                    cameraDestinationPos = areas[(int)Area.MOREINFO].position - BodyCoordinates.AxisZ * 760.0f;
                    cameraTransitionTime = cameraTransitionTotalTime;
                    break;
                case OM3DMainMenu.MenuItemType.EXIT:
                    GameEngine.ExitGame();
                    break;
                // MAIN, VOLUMETRACKER, LEVELPICKER and GAMESCREENSHOTS have no action here, and
                // only the sound plays.
                default:
                    break;
            }
        }

        /// <summary>
        /// Moves the cursor down within the current screen. The sound plays even when the cursor is
        /// already at the last entry.
        /// </summary>
        private void DownPressed()
        {
            GameEngine.SoundEngine.Play("menuitem");

            if (selectedMenuItem == OM3DMainMenu.MenuItemType.MAIN)
            {
                // The bound comes from the title area's Items length, not from the enum. With five
                // items, EXIT (4) is the last reachable entry and a further press does nothing.
                if ((int)highlightedMenuItem < areas[(int)Area.MENU_TITLE].Items.Length - 1)
                {
                    // The old entry is turned off before the index changes and the new one is
                    // turned on after, so exactly one title entry loops its particles.
                    HighlightMenuItem((int)Area.MENU_TITLE, true, highlightedMenuItem, false);

                    highlightedMenuItem = (MenuItemType)((int)highlightedMenuItem + 1);

                    HighlightMenuItem((int)Area.MENU_TITLE, true, highlightedMenuItem, true);
                }
            }
            else if (selectedMenuItem == OM3DMainMenu.MenuItemType.INSTRUCTIONS)
            {
                if (highlightedMenuItem == OM3DMainMenu.MenuItemType.MOREINFO)
                {
                    HighlightMenuItem((int)Area.INSTRUCTIONS, false, OM3DMainMenu.MenuItemType.MOREINFO, false);
                    highlightedMenuItem = OM3DMainMenu.MenuItemType.BACK;
                    HighlightMenuItem((int)Area.INSTRUCTIONS, false, OM3DMainMenu.MenuItemType.BACK, true);
                }
            }
            else if (selectedMenuItem == OM3DMainMenu.MenuItemType.LEVELPICKER)
            {
                if( highlightedMenuItem == OM3DMainMenu.MenuItemType.START )
                {
                    HighlightMenuItem((int)Area.LEVELPICKER, false, OM3DMainMenu.MenuItemType.START, false);
                    highlightedMenuItem = OM3DMainMenu.MenuItemType.BACK;
                    HighlightMenuItem((int)Area.LEVELPICKER, false, OM3DMainMenu.MenuItemType.BACK, true);
                }

            }
        }

        /// <summary>
        /// Mirror of DownPressed. On the title the cursor stops at NEWGAME (0), and on the
        /// two-entry screens up goes from BACK to the upper entry.
        /// </summary>
        private void UpPressed()
        {
            GameEngine.SoundEngine.Play("menuitem");
            if (selectedMenuItem == OM3DMainMenu.MenuItemType.MAIN)
            {
                if ((int)highlightedMenuItem > 0)
                {
                    HighlightMenuItem((int)Area.MENU_TITLE, true, highlightedMenuItem, false);

                    highlightedMenuItem = (MenuItemType)((int)highlightedMenuItem - 1);

                    HighlightMenuItem((int)Area.MENU_TITLE, true, highlightedMenuItem, true);
                }
            }
            else if (selectedMenuItem == OM3DMainMenu.MenuItemType.INSTRUCTIONS)
            {
                if (highlightedMenuItem == OM3DMainMenu.MenuItemType.BACK)
                {
                    HighlightMenuItem((int)Area.INSTRUCTIONS, false, OM3DMainMenu.MenuItemType.BACK, false);
                    highlightedMenuItem = OM3DMainMenu.MenuItemType.MOREINFO;
                    HighlightMenuItem((int)Area.INSTRUCTIONS, false, OM3DMainMenu.MenuItemType.MOREINFO, true);
                }
            }
            else if (selectedMenuItem == OM3DMainMenu.MenuItemType.LEVELPICKER)
            {
                if( highlightedMenuItem == OM3DMainMenu.MenuItemType.BACK )
                {
                    HighlightMenuItem((int)Area.LEVELPICKER, false, OM3DMainMenu.MenuItemType.BACK, false);
                    highlightedMenuItem = OM3DMainMenu.MenuItemType.START;
                    HighlightMenuItem((int)Area.LEVELPICKER, false, OM3DMainMenu.MenuItemType.START, true);
                }
            }
        }

        /// <summary>
        /// Changes the "Default" sound category volume only while settings is shown. The result is
        /// kept in 0 to 1, so a press at full volume leaves it at 1.0.
        /// </summary>
        private void LeftThumbPressed(float amount)
        {
            if (selectedMenuItem == OM3DMainMenu.MenuItemType.SETTINGS)
            {
                float volume = GameEngine.SoundEngine.GetVolume("Default");

                volume += 0.01f * amount;
                volume = MathHelper.Clamp(volume, 0.0f, 1.0f);

                GameEngine.SoundEngine.SetVolume("Default", volume);

                // After truncation to a whole percent, a test sound plays at multiples of 11. At
                // 0.33 it gives 33 and the sound plays; at 0.34 it gives 34 and it does not. At 0
                // every further decrease plays it again. The global variable is set first so the
                // sound plays at the level set by DistanceToShip = 1.0.
                if( (int)(volume*100)  % 11 == 0 )
                {
                    GameEngine.SoundEngine.SetGlobalVariable("DistanceToShip", 1.0f);
                    GameEngine.SoundEngine.Play("enemy_laser");
                }
            }

           
        }

        /// <summary>
        /// One handler with three uses, chosen by the current screen: music volume in settings,
        /// level choice in the picker, and screenshot choice in the overlay.
        /// </summary>
        private void RightThumbPressed(float amount)
        {
            if (selectedMenuItem == OM3DMainMenu.MenuItemType.SETTINGS)
            {
                float volume = GameEngine.SoundEngine.GetVolume("Music");

                volume += 0.01f * amount;
                volume = MathHelper.Clamp(volume, 0.0f, 1.0f);

                GameEngine.SoundEngine.SetVolume("Music", volume);
            }
            else if (selectedMenuItem == OM3DMainMenu.MenuItemType.LEVELPICKER)
            {
                if(amount > 0)
                {
                    // Kept below Levels.Length. For example, with 6 levels, a press at 5 leaves
                    // the level at 5.
                    if (desiredStartLevel + 1 < GameEngine.thisGame.Levels.Length)
                        desiredStartLevel++;
                    // The HUD's level image is stepped on every press.
                    mainMenuHud.Elements[1].ChangeTexture(mainMenuHud.Elements[1].TextureIdx + 1);
                }
                else if( amount < 0 )
                {
                    // The lowest value is 1.
                    if (desiredStartLevel - 1 > 0)
                        desiredStartLevel--;
                    mainMenuHud.Elements[1].ChangeTexture(mainMenuHud.Elements[1].TextureIdx - 1);
                }

                // HUD element 2 is the locked marker for the chosen level and is shown only when
                // that level is locked.
                if (GameEngine.HighScoresEngine.GetLevelData(desiredStartLevel).Locked)
                    mainMenuHud.Elements[2].Active = true;
                else
                    mainMenuHud.Elements[2].Active = false;

                // Any level change moves the cursor back to START, so a following Enter tries to
                // start the newly chosen level.
                HighlightMenuItem((int)Area.LEVELPICKER, false, OM3DMainMenu.MenuItemType.BACK, false);
                highlightedMenuItem = OM3DMainMenu.MenuItemType.START;
                HighlightMenuItem((int)Area.LEVELPICKER, false, OM3DMainMenu.MenuItemType.START, true);  
            }
            else if (selectedMenuItem == OM3DMainMenu.MenuItemType.GAMESCREENSHOTS)
            {
                if (amount > 0)
                {
                    // Increments stop at TexturesCount - 1. A decrement applies only when the
                    // result stays above zero, so after leaving 0 the index stays at 1 or above.
                    if (desiredGameScreenShot + 1 < mainMenuHud.ElementsOpaque[1].TexturesCount)
                        desiredGameScreenShot++;
                    mainMenuHud.ElementsOpaque[1].ChangeTexture(mainMenuHud.ElementsOpaque[1].TextureIdx + 1);
                }
                else if (amount < 0)
                {
                    if (desiredGameScreenShot - 1 > 0)
                        desiredGameScreenShot--;
                    mainMenuHud.ElementsOpaque[1].ChangeTexture(mainMenuHud.ElementsOpaque[1].TextureIdx - 1);
                }
            }
        }

        /// <summary>
        /// Works only in trial mode and does no menu navigation. With no one signed in and the
        /// Guide hidden, it opens the sign-in pane and hooks GameEngine.ShowMarketPlace to the
        /// SignedIn event. If the player's profile is signed in to Live, it opens the marketplace;
        /// otherwise HUD element 6 replaces element 5.
        /// </summary>
        private void BackPressed()
        {
            if( Guide.IsTrialMode )
            {
                if( Gamer.SignedInGamers.Count == 0 && !Guide.IsVisible )
                {
                    SignedInGamer.SignedIn += new EventHandler<SignedInEventArgs>(GameEngine.ShowMarketPlace);
                    Guide.ShowSignIn(1, false);
                }
                else
                {
                    if (Gamer.SignedInGamers[GameEngine.PlayerIndex].IsSignedInToLive)
                        Guide.ShowMarketplace(GameEngine.PlayerIndex);
                    else
                    {
                        mainMenuHud.Elements[5].Active = false;
                        mainMenuHud.Elements[6].Active = true;
                    }
                }
                   
            }
        }

        /// <summary>
        /// On the level picker only, cycles the game difficulty and shows the new difficulty by its
        /// index on HUD element 10.
        /// </summary>
        private void XKeyPressed()
        {
            if (selectedMenuItem == OM3DMainMenu.MenuItemType.LEVELPICKER)
            {
                ((ObjectiveMoon3D)GameEngine.thisGame).ToggleGameDifficulty();

                mainMenuHud.Elements[10].ChangeTexture(((ObjectiveMoon3D)GameEngine.thisGame).CurrentDifficulty.Index);
            }
        }

        /// <summary>
        /// Trial mode only. Opening the overlay stores both cursor fields and sets both to
        /// GAMESCREENSHOTS. While it is open, up and down do nothing, Enter only plays a sound, and
        /// left and right step through the screenshots; closing it restores the stored pair.
        /// </summary>
        private void ToggleShowGameScreenShots()
        {
            if( Guide.IsTrialMode )
            {
                if( ShowGameScreenShots )
                {
                    ShowGameScreenShots = false;

                    highlightedMenuItem = savedHighlightedMenuItem;
                    selectedMenuItem = savedSelectedMenuItem;

                    mainMenuHud.ElementsOpaque[1].Active = false;
                }
                else
                {
                    ShowGameScreenShots = true;

                    savedHighlightedMenuItem = highlightedMenuItem;
                    savedSelectedMenuItem = selectedMenuItem;

                    highlightedMenuItem = OM3DMainMenu.MenuItemType.GAMESCREENSHOTS;
                    selectedMenuItem = OM3DMainMenu.MenuItemType.GAMESCREENSHOTS;

                    mainMenuHud.ElementsOpaque[1].Active = true;
                }
            }
        }

        /// <summary>
        /// Per-frame update. It keeps the menu scene static for the player, moves the camera and
        /// updates the HUD from the state set by the input handlers.
        /// </summary>
        protected override void UpdateMapAI(float dt)
        {
            // Set every frame, so whatever happens in the menu scene cannot reduce the character's
            // stats.
            mainCharacter.Invulnerability = 1000.0f;
            mainCharacter.Lives = 3;
            mainCharacter.Health = 100;
            mainCharacter.Fuel = 100.0f;

            
            // With initialColor 2.0 and a rate of 2, the tint falls from 2.0 to 0 in one dt unit
            // and then snaps back.
            elapsedTime -= 2.0f * dt;
            if( elapsedTime <= 0.0f)
            {
                elapsedTime = initialColor;
            }

            // The game timer is held at a fixed value and paused while the menu runs.
            GameEngine.GameTimer.CurrentTime = 100.0f;
            GameEngine.GameTimer.Pause();

            // GAMESCREENSHOTS is skipped because it has no tint object of its own.
            if( highlightedMenuItem != OM3DMainMenu.MenuItemType.GAMESCREENSHOTS )
                GameEngine.Loaders[1][(int)highlightedMenuItem].SetTintColor(new Vector4(elapsedTime, elapsedTime, elapsedTime, 1.0f));

            // Only the areas in potentialViewableAreas get AI updates, which includes their
            // particle systems.
            for (int i = 0; i < potentialViewableAreas.Count; i++)
                areas[potentialViewableAreas[i]].UpdateAI(dt);

            // Light 1 follows the camera in X and Y at a fixed Z, so each screen is lit the same
            // way.
            GameEngine.GraphicsEngine.Lights[1].Position = new Vector3(ActiveCamera.Position.X, ActiveCamera.Position.Y, 130.0f);
            GameEngine.GraphicsEngine.Lights[1].Diffuse = new Vector4(0.85f, 0.85f, 0.85f, 1.0f);

            // The lerp factor is (total - remaining) / total. With total 1.0 and 0.25 left, the
            // camera is 75% of the way. Clamping the remainder to 0 makes the last frame land
            // exactly on the destination, and it also unblocks input.
            if( cameraTransitionTime > 0 )
            {
                cameraTransitionTime -= dt;
                if (cameraTransitionTime <= 0.0f)
                    cameraTransitionTime = 0.0f;

                Vector3 position;
                Vector3.Lerp(ref cameraSourcePos, ref cameraDestinationPos, (cameraTransitionTotalTime - cameraTransitionTime) /
                    cameraTransitionTotalTime, out position);
                ActiveCamera.Position = position;
            }
            else if (selectedMenuItem == OM3DMainMenu.MenuItemType.LEVELPICKER)
            {
                mainMenuHud.Elements[1].Active = true;

                mainMenuHud.Elements[3].Active = mainMenuHud.Elements[4].Active = true;
                mainMenuHud.Elements[3].Text = GameEngine.HighScoresEngine.GetCurrentLevelNames(desiredStartLevel);
                mainMenuHud.Elements[4].Text = GameEngine.HighScoresEngine.GetCurrentLevelTimes(desiredStartLevel);

                if (GameEngine.HighScoresEngine.GetLevelData(desiredStartLevel).Locked)
                    mainMenuHud.Elements[2].Active = true;
                else
                    mainMenuHud.Elements[2].Active = false;

                mainMenuHud.Elements[10].Active = true;
            }
            else
            {
                // On any other screen, and during every slide, the picker HUD is hidden.
                mainMenuHud.AffectLevelPickerElements( false );
            }

            // The two settings markers spin in opposite directions. Each slides in X between the
            // area's X - 56 and X + 317 by its volume; at volume 0.5 it sits at X + 130.5. Y and Z
            // keep the marker's current values.
            if( selectedMenuItem == OM3DMainMenu.MenuItemType.SETTINGS)
            {
                areas[(int)Area.SETTINGS].Items[1].RotateAroundAxisBy( ref BodyCoordinates.AxisZ, -0.1f );
                areas[(int)Area.SETTINGS].Items[2].RotateAroundAxisBy( ref BodyCoordinates.AxisZ, 0.1f );

                Vector3 vec, vec2;
                vec = areas[(int)Area.SETTINGS].Items[1].Position; vec.X = areas[(int)Area.SETTINGS].Position.X - 56.0f; vec2 = vec; vec2.X = areas[(int)Area.SETTINGS].Position.X + 317.0f;
                areas[(int)Area.SETTINGS].Items[1].Position = Vector3.Lerp(vec, vec2, GameEngine.SoundEngine.GetVolume("Default"));

                vec = areas[(int)Area.SETTINGS].Items[2].Position; vec.X = areas[(int)Area.SETTINGS].Position.X - 56.0f; vec2 = vec; vec2.X = areas[(int)Area.SETTINGS].Position.X + 317.0f;
                areas[(int)Area.SETTINGS].Items[2].Position = Vector3.Lerp(vec, vec2, GameEngine.SoundEngine.GetVolume("Music"));
            }
            
            // HUD element 5 is for trial mode and is hidden in the full game.
            if (!Guide.IsTrialMode)
                mainMenuHud.Elements[5].Active = false;

            // An active fade-to-black is replaced by the enter-game transition the next time the
            // menu updates.
            if( GameEngine.GraphicsEngine.GetTransitionEffectState(TransitionEffect.TransitionEffectType.ALPHA_FADETOBLACK) )
            {
                GameEngine.GraphicsEngine.SetTransitionEffectState(TransitionEffect.TransitionEffectType.ALPHA_FADETOBLACK, false);
                GameEngine.GraphicsEngine.SetTransitionEffectState(TransitionEffect.TransitionEffectType.ENTER_GAME, true);
            }

            // Enemy 2 of the level picker appears once the game is completed. ResetForNextLevel
            // hides it while the game is not completed.
            if (GameEngine.GameCompleted)
            {
                areas[(int)Area.LEVELPICKER].Enemies[2].Active = true;
            }
        }

        /// <summary>
        /// Runs the base reset first, then restores the menu-specific particle and tint state that
        /// the base does not know about.
        /// </summary>
        public override void ResetForNextLevel()
        {
            base.ResetForNextLevel();

            if (areas[(int)Area.MENU_TITLE].ParticleSystemsList != null)
                areas[(int)Area.MENU_TITLE].ParticleSystemsList[0].RunOnce = false;

            areas[(int)Area.MENU_TITLE].Items[0].ParticleSystemsList[0].RunOnce = false;
            areas[(int)Area.MENU_TITLE].Items[0].ParticleSystemsList[1].RunOnce = false;

            for (int i = 1; i < areas[(int)Area.MENU_TITLE].Items.Length; i++)
                HighlightMenuItem((int)Area.MENU_TITLE, true, (OM3DMainMenu.MenuItemType)i, false);

            // Item 0 of the credits, more-info and settings areas is turned off. NEWGAME is used
            // here only as index 0.
            HighlightMenuItem((int)Area.CREDITS, true, OM3DMainMenu.MenuItemType.NEWGAME, false);
            HighlightMenuItem((int)Area.MOREINFO, true, OM3DMainMenu.MenuItemType.NEWGAME, false);
            HighlightMenuItem((int)Area.SETTINGS, true, OM3DMainMenu.MenuItemType.NEWGAME, false);
            // The two settings volume markers run their particles once.
            areas[(int)Area.SETTINGS].Items[1].ParticleSystemsList[0].RunOnce = true;
            areas[(int)Area.SETTINGS].Items[2].ParticleSystemsList[0].RunOnce = true;

            if (!GameEngine.GameCompleted)
            {
                areas[(int)Area.LEVELPICKER].Enemies[2].Active = false;
            }

            // Rebuilt so the list holds the same six areas as after construction, whatever the
            // base reset did to it.
            potentialViewableAreas.Clear();

            potentialViewableAreas.Add((int)Area.MENU_TITLE);
            potentialViewableAreas.Add((int)Area.INSTRUCTIONS);
            potentialViewableAreas.Add((int)Area.CREDITS);
            potentialViewableAreas.Add((int)Area.MOREINFO);
            potentialViewableAreas.Add((int)Area.SETTINGS);
            potentialViewableAreas.Add((int)Area.LEVELPICKER);
        }

        /// <summary>
        /// An object named "ShipSoul" takes no map collisions. Any other object that is not the
        /// main character must be an OM3DPhysicsObject, or the cast throws. In potentialAreas, -1
        /// marks an unused slot.
        /// </summary>
        protected override void CollideWithMap(GameObject gameObject)
        {
            if (!(gameObject is MainCharacter) && gameObject.Name != "ShipSoul")
            {
                OM3DPhysicsObject sObj = (OM3DPhysicsObject)gameObject;
                for (int i = 0; i < sObj.potentialAreas.Length; i++)
                    if (sObj.potentialAreas[i] != -1)
                    {
                        sObj.CollisionWith(areas[sObj.potentialAreas[i]], true);
                        areas[sObj.potentialAreas[i]].CheckCollisionWithEnemies(sObj);
                    }
            }
            else if (gameObject.Name != "ShipSoul")
            {
                for (int i = 0; i < mainCharacter.potentialAreas.Length; i++)
                    if (mainCharacter.potentialAreas[i] != -1)
                    {
                        mainCharacter.CollisionWith(areas[mainCharacter.potentialAreas[i]], true);
                        areas[mainCharacter.potentialAreas[i]].CheckCollisionWithEnemies(mainCharacter);
                    }
            }
        }

        /// <summary>
        /// Left empty so the fixed list in potentialViewableAreas is never narrowed.
        /// </summary>
        protected override void GetPotentialVisibleAreas()
        {

        }

        protected override void UpdateObjectsAccordingToPotentialVisibleAreas()
        {
        }

        /// <summary>
        /// Only counts objects for GameEngine.VisibleObjects and leaves visibility itself
        /// unchanged. It counts each physics object, and each item and enemy of the listed areas,
        /// whose bounding box meets the frustum. Areas with null Items or Enemies are skipped.
        /// </summary>
        public override void PerformCameraCulling(Camera camera)
        {
            for (int i = 0; i < PhysicsObjectsList.Count; i++)
                if (camera.BoundingFrustumBBoxIntersection(PhysicsObjectsList[i]))
                    GameEngine.VisibleObjects++;

            for (int area = 0; area < potentialViewableAreas.Count; area++)
            {
                Area areaToTest = areas[potentialViewableAreas[area]];

                if (areaToTest.Items != null)
                    for (int i = 0; i < areaToTest.Items.Length; i++)
                        if (camera.BoundingFrustumBBoxIntersection(areaToTest.Items[i]))
                            GameEngine.VisibleObjects++;
                if (areaToTest.Enemies != null)
                    for (int i = 0; i < areaToTest.Enemies.Length; i++)
                        if (camera.BoundingFrustumBBoxIntersection(areaToTest.Enemies[i]))
                            GameEngine.VisibleObjects++;
            }
        }
    }
}
