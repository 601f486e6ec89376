#region Using Statements
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;

using IxveRix.GameHelpers;
using IxveRix.Input;
using IxveRix.Graphics;
using IxveRix.Physics;
using IxveRix.Sound;
using IxveRix.GameStates;
#endregion


namespace IxveRix.GameSystem
{
    public abstract class GameEngine
    {
        #region Fields

        private static Game xnaGame;
        
        public static GraphicsDevice GraphicsDevice;
        public static ContentManager GameContent; 
        public static FPS Fps;
        public static InputHandler InputEngine;
        public static SoundManager SoundEngine;
        public static StorageDeviceManager StorageDeviceEngine;
        
        public static Viewport DefaultViewport;
        public static Rectangle TitleSafeArea;
        
        //Holds primitive objects to be drawn e.g. wall
        public static ModelLoader[][] Loaders;
        
        //handles all the graphical rendering including machines and users
        public static GraphicsEngine GraphicsEngine; 
        public static PhysicsEngine PhysicsEngine;

        public static int BBWidth;
        public static int BBHeight;
        public static float BBWidthRatio;
        public static float BBHeightRatio;

        #region Xml Level Selector

        public Level[] Levels;
        public Level CurrentLevel;

        #endregion

        public static GameTimer GameTimer;
        public static float SlowMotionFactor;

        public static HighScoresState HighScoresEngine;
        
        //non-static reference for static methods..
        public static GameEngine thisGame;

        public static bool Debug;
        public static PlayerIndex PlayerIndex;
        //a flag stating whether the player index for the gamepad has been set. Used for the intro screen and the check for gamepad status
        public static bool playerIndexSet;

        public static SpriteFont Font;
        public static SpriteFont FontSmall;

        public static GameObject ObjectToBePlaced;
        public static GameObject PlayerGameObject;

        public static int VisibleObjects;

        //to check whether the game has been paused
        public static bool Paused;

        //a list of the contents of menus and levels. Consider them as playlists
        public static string[] PlayListMainMenu;
        public static string[] PlayListLevels;

        private bool isFirstFrame;

        /// <summary>
        /// Holds a color picture instead of any text to be displayed when the user is supposed to wait while the game is loading objects and levels..
        /// </summary>
        public Texture2D LoadingScreen;
        public static bool GameCompleted;
        public bool DisplayLoadingScreen;
        public bool HasFinishedLoading;

        #endregion

        #region Abstract Methods

        protected abstract void InitSounds();
        protected abstract void InitLoaders();
        protected abstract void InitLevels();

        /// <summary>
        /// Where you implement what to do when selecting next level
        /// </summary>
        public abstract void NextLevel();

        /// <summary>
        /// Where you implement what to do when selecting previous level
        /// </summary>
        public abstract void PreviousLevel();

        public abstract void RestartLevel();

        /// <summary>
        /// Jumps to the input level indicated by its index in the Level Array
        /// </summary>
        /// <param name="levelIdx">Index of the level to be jumped to</param>
        public abstract void GoToLevel(int levelIdx);

        /// <summary>
        /// Where code stating what to do when okay is pressed on the intro screen
        /// </summary>
        public abstract void HideIntroScreen();

        #endregion

        /// <summary>
        /// A constructor for the GameEngine class
        /// </summary>
        /// <param name="game">The game object reference stored by the inherited classed from Microsoft.Xna.Framework.Game</param>
        /// <param name="gameComponentCollection">The GameComponentCollection object reference to store the various components as illustrated in the Component Based Design section under Implementation</param>
        /// <param name="soundXACTProjectName"></param>
        public GameEngine(Game game, GameComponentCollection gameComponentCollection, string soundXACTProjectName)
        {
            xnaGame = game;

            //which game version should be run and whether the frame rate will be drawn on the screen or not
            Fps = new FPS(game, false, true);
            gameComponentCollection.Add(Fps);

            InputEngine = new InputHandler(game);
            gameComponentCollection.Add(InputEngine);

            SoundEngine = new SoundManager(game, soundXACTProjectName);
            gameComponentCollection.Add(SoundEngine);

            StorageDeviceEngine = new StorageDeviceManager(game);
            gameComponentCollection.Add(StorageDeviceEngine);
            StorageDeviceEngine.DeviceSelectorCanceled += new EventHandler<StorageDeviceEventArgs>(DeviceSelectorCanceled);
            StorageDeviceEngine.DeviceDisconnected += new EventHandler<StorageDeviceEventArgs>(DeviceDisconnected);
            StorageDeviceEngine.DevicePromptClosed += new EventHandler<StorageDevicePromptEventArgs>(DevicePromptClosed);

            GameTimer = new GameTimer(-1);
            SlowMotionFactor = 1.0f;
    
            gameComponentCollection.Add(new GamerServicesComponent(game));

            thisGame = this;
            Debug = false;
            Paused = false;
            VisibleObjects = 0;

            this.isFirstFrame = true;
            playerIndexSet = false;

            HasFinishedLoading = false;
            DisplayLoadingScreen = true;
            GameCompleted = false;
        }

        /// <summary>
        /// Disposes of all resources associated with the game because we should "Always dispose resources that inherit from IDisposable EXPLICITLY"
        /// </summary>
        public virtual void Dispose()
        {
            ObjectToBePlaced = null;
            PlayerGameObject = null;

            if (this.Levels != null)
            {
                for (int i = 0; i < this.Levels.Length; i++)
                {
                    if (this.Levels[i] != null)
                    {
                        this.CurrentLevel = this.Levels[i];
                        this.Levels[i].Dispose();
                        this.Levels[i] = null;
                        this.CurrentLevel = null;
                    }
                }

                this.Levels = null;
            }

            PhysicsEngine.Dispose();
            PhysicsEngine = null;

            GraphicsEngine.Dispose();
            GraphicsDevice = null;

            for (int i = 0; i < Loaders.Length; i++)
            {
                if (Loaders[i] != null)
                {
                    for (int j = 0; j < Loaders[i].Length; j++)
                    {
                        if (Loaders[i][j] != null)
                        {
                            Loaders[i][j].Dispose();
                            Loaders[i][j] = null;
                        }
                    }

                    Loaders[i] = null;
                }
            }

            Loaders = null;

            Fps.Dispose();
            Fps = null;
            
            if (SoundEngine != null)
            {
                SoundEngine.Dispose();
                SoundEngine = null;
            }

            InputEngine.Dispose();
            InputEngine = null;

            Font = null;
            FontSmall = null;

            if (HighScoresEngine != null)
            {
                HighScoresEngine.Dispose();
                HighScoresEngine = null;
            }

            thisGame = null;
            xnaGame = null;
        }

        /// <summary>
        /// Sets preferred backbuffer width and height according to the user's screen resolution
        /// </summary>
        /// <param name="graphics">The GraphicsDeviceManager object holding the graphics device</param>
        public static void SetPreferredResolution(GraphicsDeviceManager graphics)
        {
            //test which resolution is preferred according to the user's screen resolution
            DisplayMode screen = graphics.GraphicsDevice.DisplayMode;
            if (screen.Height > 720)
            {
                graphics.PreferredBackBufferHeight = graphics.GraphicsDevice.DisplayMode.Height;
                graphics.PreferredBackBufferWidth = (int)(1.7777f * graphics.PreferredBackBufferHeight);
            }
            else
            {
                graphics.PreferredBackBufferWidth = 1280;
                graphics.PreferredBackBufferHeight = 720;
            }

            graphics.ApplyChanges();
        }

        #region Load Content

        public virtual void CreateLoadingScreen(ContentManager gameContent)
        {
        }

        protected virtual void InitGraphicsEngine()
        {
            GraphicsEngine = new GraphicsEngine(GraphicsDevice, GameContent);
        }

        protected virtual void InitPhysicsEngine()
        {
            PhysicsEngine = new PhysicsEngine(
                new Vector3(0.0f, -9.8f, 0.0f), true, 
                0.998f, 0.95f, 15);
        }

        /// <summary>
        /// Loads all the necessary content
        /// </summary>
        /// <param name="graphicsDeviceManager">The game's GraphicsDeviceManager object</param>
        /// <param name="graphicsDevice">The game's GraphicsDevice object</param>
        /// <param name="contentManager">The game's ContentManager object</param>
        public virtual void LoadContent(GraphicsDeviceManager graphicsDeviceManager, GraphicsDevice graphicsDevice, ContentManager contentManager)
        {
            GraphicsDevice = graphicsDevice;
            GameContent = contentManager;

            DefaultViewport = GraphicsDevice.Viewport;
            TitleSafeArea = Utility.GetTitleSafeArea(graphicsDevice, 0.9f);

            BBWidth = graphicsDeviceManager.PreferredBackBufferWidth;
            BBHeight = graphicsDeviceManager.PreferredBackBufferHeight;
            
            BBWidthRatio = graphicsDeviceManager.PreferredBackBufferWidth / 1920.0f;
            BBHeightRatio = graphicsDeviceManager.PreferredBackBufferHeight / 1080.0f;

            ObjectToBePlaced = null;

            Font = GameContent.Load<SpriteFont>("Fonts\\Arial");
            FontSmall = GameContent.Load<SpriteFont>("Fonts\\SmallFont");

            InitSounds();
            InitGraphicsEngine();
            InitLoaders();
            InitPhysicsEngine();

            InitLevels();

            GraphicsEngine.DrawSceneMethod = new GraphicsEngine.DrawSceneDelegate(CurrentLevel.DrawLevel);
            GraphicsEngine.DrawGameMethod = new GraphicsEngine.DrawGameDelegate(CurrentLevel.DrawLevel);

            HasFinishedLoading = true;
        }

        /// <summary>
        /// Unloads the content.
        /// </summary>
        public virtual void UnloadContent()
        {
        }

        #endregion

        /// <summary>
        /// Allows the game to run logic  such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        public virtual void Update(GameTime gameTime)
        {
            if (this.isFirstFrame)
                return;

            Utility.ElapsedTime = Utility.OneOverSixty * SlowMotionFactor;

            if (InputEngine.KeyboardState.WasKeyPressed(Keys.RightAlt))
            {
                Debug = !Debug;
            }


            //CHECK WHETHER THE PLAYER INDEX HAS BEEN SET. IF NOT, SET IT NOW. IF YES, PROCEED AS USUAL
            if (!playerIndexSet)
            {
                GetPlayerIndexAtStartup();
            }
            else
                //RUN SIGN-IN CODE SINCE THE GAMER STILL NEEDS TO SIGN IN. IF THEY DO NOT, THEY ARE PLACED
                //TO THE MAIN MENU ANYWAY SINCE HIGH SCORE ENTRY DOESN'T APPEAR IF THEY DON'T SIGN IN
                if (this.ShouldSignIn())
                    return;

            //DO NOT PAUSE THE GAME IF THE PLAYER INDEX HASN'T BEEN SET... INSTEAD PROCEED TO THE NEXT LINE OF CODE TO GET THE PLAYER INDEX
            if (CurrentLevel != thisGame.Levels[0])
            {
                if (InputEngine.ButtonHandler.GamePads[(int)PlayerIndex].IsConnected)
                {
                    if (InputEngine.ButtonHandler.WasButtonPressed((int)PlayerIndex, Buttons.Start))
                        TogglePauseGame();
                }
                else
                {
                    if (Paused == false)
                        TogglePauseGame();
                }
            }
            else if (playerIndexSet && Gamer.SignedInGamers.Count > 0 && Gamer.SignedInGamers[PlayerIndex] != null)
            {
                /*
                 * for menu level, we need the gamer to be in the menu mode so as to display their status as being in
                 * that menu; only when they click "play" should their status change to "Playing in Main Menu >> Start to campaign"
                 */
                Gamer.SignedInGamers[PlayerIndex].Presence.PresenceMode = GamerPresenceMode.AtMenu;
            }

            HighScoresEngine.Update();

            if (Paused == false)
            {
                if (InputEngine.KeyboardState.WasKeyPressed(Keys.M))
                    NextLevel();

                //Process the keyboard for the player
                CurrentLevel.BehaveToInput();

                CurrentLevel.Update(Utility.ElapsedTime);
            }
            else //if paused
            {

                GamePad.SetVibration(PlayerIndex, 0.0f, 0.0f);
                //INSTEAD OF UPDATING THE LEVEL, UPDATE THE HUD SINCE IT CONTAINS MENUS ALSO

                if (CurrentLevel.Hud != null)
                {
                    CurrentLevel.Hud.BehaveToInput(Utility.ElapsedTime);

                    if (CurrentLevel.Hud != null)
                        CurrentLevel.Hud.Update(Utility.ElapsedTime);
                }
            }
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        public virtual void Draw()
        {
            if (this.isFirstFrame)
            {
                this.isFirstFrame = false;
                return;
            }

            CurrentLevel.Draw();
            VisibleObjects = 0;
        }

        /// <summary>
        /// Plays or pauses sounds based on a boolean variable "Paused"
        /// </summary>
        public static void TogglePauseGame()
        {
            Paused = !Paused;

            if (Paused)
            {
                if (SoundEngine != null)
                    SoundEngine.PauseCategory("Default");
            }
            else
            {
                if (SoundEngine != null)
                    SoundEngine.ResumeCategory("Default");
            }
        }

        /// <summary>
        /// Exits the game
        /// </summary>
        public static void ExitGame()
        {
            xnaGame.Exit();
        }


        private void SignedInGamer_SignedIn(object sender, SignedInEventArgs e)
        {
        }

        public static void ShowMarketPlace(object sender, SignedInEventArgs e)
        {
            Guide.ShowMarketplace(PlayerIndex);
        }

        /// <summary>
        /// Gives the user the option to sign in
        /// </summary>
        /// <returns>A boolean value revealing whether the full input handling code should be run <i>i.e</i> moving up and down...</returns>
        private bool ShouldSignIn()
        {
            if (Gamer.SignedInGamers.Count == 0 || Gamer.SignedInGamers[PlayerIndex] == null)
            {
                HighScoresEngine.signingIn = true;

                if (!Guide.IsVisible)
                {
                    //method called upon when the user can sign in after they have navigated to the sign-in screen
                    SignedInGamer.SignedIn += new EventHandler<SignedInEventArgs>(this.SignedInGamer_SignedIn);

                    Guide.ShowSignIn(1, false);

                    //so that playing at campaign level, the user will be guided to the pause screen - not the signing in
                    //HUD but the game pause screen. This is because they already started playing but are
                    //faced with the signing in screen..
                    if (CurrentLevel != thisGame.Levels[0])
                        TogglePauseGame();
                }

                //now stop the game updating
                return true;
            }
            else
            {
                //allow user to update game to perfom the highscore stuff + gain extra lives..
                HighScoresEngine.signingIn = false;

                //now allow game to update
                return false;
            }
        }

        /// <summary>
        /// Allows the user to press a button down on the gamepad to initialize the player index and move on to the main menu
        /// </summary>
        private void GetPlayerIndexAtStartup()
        {
            for (int i = 0; i < 4; i++)
            {
                if (InputEngine.ButtonHandler.GamePads[i].IsConnected)
                {
                    if (InputEngine.ButtonHandler.WasButtonPressed(i, Buttons.Start))
                    {
                        PlayerIndex = (PlayerIndex)i;
                        playerIndexSet = true;
                       
                        //now hide the intro screen
                        this.HideIntroScreen();

                        //now sign in 
                        this.ShouldSignIn();

                        //Hence, use the StorageDeviceEngine.PromptForDevice() method to tell the user to come up with a storage device. 
                        //This storage device will be used to save the user's records..
                        StorageDeviceEngine.PromptForDevice();

                        //Second, set the player index; the player index is used to determine which user is supposed to choose
                        //the storage device since you should be choosing the nice storage device that has enough space
                        StorageDeviceEngine.PlayerToPrompt = PlayerIndex;

                        //Third, load the highscores from a file. Of course this has to be done AFTER setting the storage device
                        //on the line above
                        HighScoresEngine.LoadHighScores();

                        break;
                    }
                }
            }
        }

        private void DevicePromptClosed(object sender, StorageDevicePromptEventArgs e)
        {
            if (!e.PromptForDevice)
                HighScoresEngine.DoNotSave = true;
        }

        private void DeviceDisconnected(object sender, StorageDeviceEventArgs e)
        {
            // Set the EventResponse property to refresh the storage device and try to allow the user to continue with their save.
            e.EventResponse = StorageDeviceSelectorEventResponse.Prompt;

            //ask for the device again since it was disconnected
            HighScoresEngine.StorageDeviceChanged();
        }

        // Handles the DeviceSelectorCanceled event from the StorageDeviceManager.
        private void DeviceSelectorCanceled(object sender, StorageDeviceEventArgs e)
        {
            // Set the EventResponse property to show the prompt again.
            e.EventResponse = StorageDeviceSelectorEventResponse.Prompt;
        }
    }
}
