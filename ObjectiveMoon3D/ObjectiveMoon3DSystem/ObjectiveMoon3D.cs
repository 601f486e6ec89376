/*
 * Sets up the game-specific half of the engine and moves the player between levels. The
 * constructor picks the difficulty presets, and the Init overrides fill the static GameEngine
 * state: sound volumes and playlists, the jagged Loaders array of model loaders, the lights, the
 * physics engine, the player, both HUDs and the Levels array. Level n (1 to 10) keeps its section
 * models in Loaders[2n+1] and its extra element models in Loaders[2n+2]. Level 1 and level 2 are
 * built at startup, and levels 3 to 10 are built by LoadLevel the first time NextLevel or
 * GoToLevel reaches them. NextLevel, RestartLevel and GoToLevel all run a similar sequence: take
 * the player out of the current level's physics list, clear the particle systems and the physics
 * objects, reset the player, pick the new CurrentLevel and reset it. Dispose and every method that
 * uses mainCharacter or the HUDs need InitLevels to have run first.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using IxveRix;
using IxveRix.Graphics;
using IxveRix.Graphics.Shaders.ModelEffect;
using IxveRix.Graphics.HUDSystem;
using IxveRix.Physics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using IxveRix.GameSystem;
using Microsoft.Xna.Framework.Storage;
using GameEngine3D.ObjectiveMoon3DSystem.Characters;
using GameEngine3D.ObjectiveMoon3DSystem;


namespace GameEngine3D.ObjectiveMoon3DSystem
{
    /// <summary>
    /// GameEngine class of the 3D Game
    /// Stores and manages the essential elements of a game.
    /// Singleton class
    /// </summary>
    public class ObjectiveMoon3D : GameEngine
    {
        // Player
        public MainCharacter mainCharacter;
        /// <summary>
        /// The difficulty in use. It always points to one of the two presets below: the constructor
        /// starts it at BeginnerDifficulty, ToggleGameDifficulty swaps it, and InitLevels copies it
        /// onto the player.
        /// </summary>
        public GameDifficulty CurrentDifficulty;
        /// <summary>
        /// Built in the constructor with 0 as its first argument. ToggleGameDifficulty treats a
        /// current Index of 0 as this preset, so toggling away from beginner only works while this
        /// preset reports Index 0.
        /// </summary>
        public GameDifficulty BeginnerDifficulty;
        /// <summary>
        /// Built in the constructor with 1 as its first argument. Selecting it also writes its
        /// Index into HighScoresEngine.EntriesIndex, so each preset selects its own set of score
        /// entries.
        /// </summary>
        public GameDifficulty AdvancedDifficulty;

        // HUD System
        public HUD hud;
        /// <summary>
        /// The main-menu HUD, an OM3DHUDMainMenu created in InitLevels from the graphics engine's
        /// SpriteBatch. HideIntroScreen switches off its first opaque element, and Dispose releases
        /// it.
        /// </summary>
        public HUD hudMainMenu;

        #region Constructors and Initialization Methods
        /// <summary>
        /// Initializes a new instance of the <see cref="ObjectiveMoon3D"/> class.
        /// </summary>
        /// <param name="game">The game.</param>
        /// <param name="gameComponentCollection">The game component collection.</param>
        public ObjectiveMoon3D(Game game, GameComponentCollection gameComponentCollection, String soundXACTProjectName)
            : base(game, gameComponentCollection, soundXACTProjectName)
        {
            // Beginner Game difficulty
            BeginnerDifficulty = new GameDifficulty(0, 0.5f, 0.5f, 3.0f);
            // Advanced Game Difficulty
            AdvancedDifficulty = new GameDifficulty(1, 1.0f, 1.0f, 1.0f);
            // Default Game difficulty
            CurrentDifficulty = BeginnerDifficulty;
        }

        /// <summary>
        /// Mehtods for disposing managed objects that were initialized in the InitLevels method
        /// </summary>
        public override void Dispose()
        {
            // Main Character
            mainCharacter.Dispose();
            // Dispose calls Dispose on each of these fields unconditionally. It therefore needs
            // InitLevels to have run, and a second call throws NullReferenceException because the
            // fields were set to null the first time.
            mainCharacter = null;

            // HUD System
            hud.Dispose();
            // The in-level HUD was built around mainCharacter in InitLevels, and it is released
            // right after the character.
            hud = null;

            // HUD Main Menu
            hudMainMenu.Dispose();
            // All three game-specific objects are released and cleared before base.Dispose runs
            // for the engine's own state.
            hudMainMenu = null;

            // Dispose the parent class
            base.Dispose();
        }

        /// <summary>
        /// Method for creating the loading screen of the game
        /// </summary>
        /// <param name="gameContent"></param>
        public override void CreateLoadingScreen(ContentManager gameContent)
        {
            // Loading Screen
            this.LoadingScreen = gameContent.Load<Texture2D>("Textures\\HUD\\Messages\\LoadingScreen");
        }

        /// <summary>
        /// Method for initializing game sounds
        /// </summary>
        protected override void InitSounds()
        {
            // Set the general volume ot the music
            IxveRix.GameSystem.GameEngine.SoundEngine.SetVolume("Music", 0.5f);
            // Set the general volume for all other sounds
            IxveRix.GameSystem.GameEngine.SoundEngine.SetVolume("Default", 1.0f);

            // Initialize playlists (i.e. Song cues array)
            // PlayList for the Main Menu
            IxveRix.GameSystem.GameEngine.PlayListMainMenu = new String[2];
            // These entries are XACT cue names. If they go through SoundManager.ChangeGameMusic,
            // playback starts at index 0 and each name is passed to SoundBank.GetCue, so a name
            // must match a cue of the loaded project exactly.
            IxveRix.GameSystem.GameEngine.PlayListMainMenu[0] = "mainmenu_song1";
            // With two entries, SoundManager.Update steps the playlist index as (idx + 1) % 2, so
            // the menu music alternates 0, 1, 0, 1 for as long as it plays.
            IxveRix.GameSystem.GameEngine.PlayListMainMenu[1] = "mainmenu_song2";

            // PlayList for gameplay
            IxveRix.GameSystem.GameEngine.PlayListLevels = new String[4];
            // The gameplay playlist holds four cues. Under SoundManager the order here is the play
            // order, and it wraps from index 3 back to index 0.
            IxveRix.GameSystem.GameEngine.PlayListLevels[0] = "levels_song1";
            IxveRix.GameSystem.GameEngine.PlayListLevels[1] = "levels_song2";
            IxveRix.GameSystem.GameEngine.PlayListLevels[2] = "levels_song3";
            // The array length must equal the number of names written. An unassigned slot would
            // hold null and be handed to the sound bank when its turn came.
            IxveRix.GameSystem.GameEngine.PlayListLevels[3] = "levels_song4";
        }

        /// <summary>
        /// Method for initializing the model loaders of the game
        /// </summary>
        protected override void InitLoaders()
        {
            // Initialize the array that holds all the game's loaders
            // Each entry has a specific number of loaders based on the number of models in each different game level
            IxveRix.GameSystem.GameEngine.Loaders = new ModelLoader[28][];
 
            #region MAIN MENU
            // Loaders[0] holds the main-menu scenery, ten models in slots 0 to 9. The outer index
            // of Loaders is the loaderIndex that game objects receive, and the inner index is
            // their modelIndex. The array size therefore has to match the highest model slot plus
            // one.
            IxveRix.GameSystem.GameEngine.Loaders[0] = new ModelLoader[10];
            // Only slots 0 to 2 of this group get a collision-data path as the last argument.
            // Slots 3 to 9 are built with the shorter overloads.
            IxveRix.GameSystem.GameEngine.Loaders[0][0] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\MainMenu\\Main", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\stones_NM_height", "ModelsCollisionData\\Levels\\MainMenu\\Main");
            // Same effect type, normal map and number arguments as slot 0, with its own model and
            // collision-data asset.
            IxveRix.GameSystem.GameEngine.Loaders[0][1] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\MainMenu\\Instructions", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\stones_NM_height", "ModelsCollisionData\\Levels\\MainMenu\\Instructions");
            IxveRix.GameSystem.GameEngine.Loaders[0][2] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\MainMenu\\Credits", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\stones_NM_height", "ModelsCollisionData\\Levels\\MainMenu\\Credits");
            // The first model in this group with PER_PIXEL_LIGHTING. The PER_PIXEL_LIGHTING
            // entries in this group (3, 4, 6, 7 and 8) pass 0.5f where the normal-mapped entries
            // pass 3.0f, or 1.5f for slot 9.
            IxveRix.GameSystem.GameEngine.Loaders[0][3] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\MainMenu\\InstructionsBackground", ModelEffectType.PER_PIXEL_LIGHTING, Vector3.One, 1.0f, 0.5f, "Textures\\NormalMaps\\stones_NM_height");
            IxveRix.GameSystem.GameEngine.Loaders[0][4] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\MainMenu\\ControllerButtons", ModelEffectType.PER_PIXEL_LIGHTING, Vector3.One, 1.0f, 0.5f, "Textures\\NormalMaps\\stones_NM_height");
            // Slot 5 uses the normal-mapping effect like slots 0 to 2 but has no collision-data
            // path.
            IxveRix.GameSystem.GameEngine.Loaders[0][5] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\MainMenu\\MoreInfo", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\stones_NM_height");
            IxveRix.GameSystem.GameEngine.Loaders[0][6] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\MainMenu\\MoreInfoBackground", ModelEffectType.PER_PIXEL_LIGHTING, Vector3.One, 1.0f, 0.5f, "Textures\\NormalMaps\\stones_NM_height");
            IxveRix.GameSystem.GameEngine.Loaders[0][7] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\MainMenu\\SettingsBackground", ModelEffectType.PER_PIXEL_LIGHTING, Vector3.One, 1.0f, 0.5f, "Textures\\NormalMaps\\stones_NM_height");
            IxveRix.GameSystem.GameEngine.Loaders[0][8] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\MainMenu\\LevelPickerBackground", ModelEffectType.PER_PIXEL_LIGHTING, Vector3.One, 1.0f, 0.5f, "Textures\\NormalMaps\\stones_NM_height");
            // The only main-menu model that uses the caverns normal map. Its last number is 1.5f,
            // between the 0.5f and 3.0f used elsewhere in this group.
            IxveRix.GameSystem.GameEngine.Loaders[0][9] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\MainMenu\\GardaRa", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 1.5f, "Textures\\NormalMaps\\caverns_NM_height");
            #endregion

            #region MAIN MENU ITEMS
            // Loaders[1] holds the menu item models, ten slots. Slots 0 to 6 carry their own
            // collision data; slots 7 to 9 do not.
            IxveRix.GameSystem.GameEngine.Loaders[1] = new ModelLoader[10];
            // Each collision-data path mirrors the model path under the ModelsCollisionData
            // folder, so renaming a model asset also means renaming its collision asset.
            IxveRix.GameSystem.GameEngine.Loaders[1][0] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\MenuItems\\NewGameMenuItem", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 1.0f, "Textures\\NormalMaps\\stones_NM_height", "ModelsCollisionData\\MenuItems\\NewGameMenuItem");
            IxveRix.GameSystem.GameEngine.Loaders[1][1] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\MenuItems\\InstructionsMenuItem", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 1.0f, "Textures\\NormalMaps\\stones_NM_height", "ModelsCollisionData\\MenuItems\\InstructionsMenuItem");
            IxveRix.GameSystem.GameEngine.Loaders[1][2] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\MenuItems\\SettingsMenuItem", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 1.0f, "Textures\\NormalMaps\\stones_NM_height", "ModelsCollisionData\\MenuItems\\SettingsMenuItem");
            IxveRix.GameSystem.GameEngine.Loaders[1][3] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\MenuItems\\CreditsMenuItem", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 1.0f, "Textures\\NormalMaps\\stones_NM_height", "ModelsCollisionData\\MenuItems\\CreditsMenuItem");
            IxveRix.GameSystem.GameEngine.Loaders[1][4] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\MenuItems\\ExitMenuItem", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 1.0f, "Textures\\NormalMaps\\stones_NM_height", "ModelsCollisionData\\MenuItems\\ExitMenuItem");
            IxveRix.GameSystem.GameEngine.Loaders[1][5] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\MenuItems\\BackMenuItem", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 1.0f, "Textures\\NormalMaps\\stones_NM_height", "ModelsCollisionData\\MenuItems\\BackMenuItem");
            IxveRix.GameSystem.GameEngine.Loaders[1][6] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\MenuItems\\MoreInfoMenuItem", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 1.0f, "Textures\\NormalMaps\\stones_NM_height", "ModelsCollisionData\\MenuItems\\MoreInfoMenuItem");
            // VolumeTracker is the only menu item on the caverns normal map, and it has no
            // collision data.
            IxveRix.GameSystem.GameEngine.Loaders[1][7] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\MenuItems\\VolumeTracker", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height");
            IxveRix.GameSystem.GameEngine.Loaders[1][8] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\MenuItems\\StartMenuItem", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 1.0f, "Textures\\NormalMaps\\stones_NM_height");
            // Slot 9 is the last of ten, so any new menu item model needs the array size above
            // raised.
            IxveRix.GameSystem.GameEngine.Loaders[1][9] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\MenuItems\\TitleMenuItem", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 1.0f, "Textures\\NormalMaps\\stones_NM_height");
            #endregion

            #region BLACK DUMMY LEVEL
            // Loaders[2] holds a single model with NO_LIGHTING and no normal map. Loader index 2
            // is not level 2: level 2 lives in Loaders[5] and Loaders[6], and LoadLevel never
            // touches this slot.
            IxveRix.GameSystem.GameEngine.Loaders[2] = new ModelLoader[1];
            // This is the shortest ModelLoader overload in the class, without a normal-map or
            // collision-data argument.
            IxveRix.GameSystem.GameEngine.Loaders[2][0] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Area_Black", ModelEffectType.NO_LIGHTING, Vector3.One, 1.0f, 1.0f);
            #endregion

            #region LEVEL 1
            // Level 1 loaders are built here at startup, so they fill Loaders[3] and Loaders[4]
            // before any level object exists. The other levels get their loaders through
            // LoadLevel.
            InitLoadersLevel01();
            #endregion

            #region MAIN CHARACTER
            // Loaders[23] holds the player's models, six slots. InitLevels builds mainCharacter
            // with loaderIndex 23 and modelIndex 0.
            IxveRix.GameSystem.GameEngine.Loaders[23] = new ModelLoader[6];
            // Slot 0 is the model the player object is built from. Its collision-data asset is
            // also reused by Loaders[27][0].
            IxveRix.GameSystem.GameEngine.Loaders[23][0] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\ship_base", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 1.0f, "Textures\\NormalMaps\\stones_NM_height", "ModelsCollisionData\\MainCharacter");
            IxveRix.GameSystem.GameEngine.Loaders[23][1] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\ship_rotor", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 1.0f, "Textures\\NormalMaps\\stones_NM_height");
            IxveRix.GameSystem.GameEngine.Loaders[23][2] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\ship_spot", ModelEffectType.PER_PIXEL_LIGHTING, Vector3.One, 1.0f, 1.0f, "Textures\\NormalMaps\\stones_NM_height");
            // Slots 2 and 3 use per-pixel lighting, and slot 3 is the only one in this group with
            // neither a normal map nor collision data.
            IxveRix.GameSystem.GameEngine.Loaders[23][3] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\ship_soul", ModelEffectType.PER_PIXEL_LIGHTING, Vector3.One, 1.0f, 1.0f);
            // Same model and collision-data asset as Loaders[25][5], with its own loader here in
            // the player group.
            IxveRix.GameSystem.GameEngine.Loaders[23][4] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Flag", ModelEffectType.CARTOON_NORMAL_MAPPING, Vector3.One, 1.0f, 1.0f, "", "ModelsCollisionData\\Items\\NextLevelItem");
            // DummyModel also appears at enemy slots 2, 10, 15, 17 and 23. Here it comes with no
            // collision data.
            IxveRix.GameSystem.GameEngine.Loaders[23][5] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\DummyModel", ModelEffectType.NO_LIGHTING, Vector3.One, 1.0f, 1.0f);
            #endregion

            #region SHIP PARTS
            // Loaders[24] holds four ship-part models. Each one has a collision-data asset with
            // the same name as its model.
            IxveRix.GameSystem.GameEngine.Loaders[24] = new ModelLoader[4];
            IxveRix.GameSystem.GameEngine.Loaders[24][0] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\ShipParts\\ShipPart_Top", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 1.0f, "Textures\\NormalMaps\\stones_NM_height", "ModelsCollisionData\\ShipParts\\ShipPart_Top");
            IxveRix.GameSystem.GameEngine.Loaders[24][1] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\ShipParts\\ShipPart_Bottom", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 1.0f, "Textures\\NormalMaps\\stones_NM_height", "ModelsCollisionData\\ShipParts\\ShipPart_Bottom");
            IxveRix.GameSystem.GameEngine.Loaders[24][2] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\ShipParts\\ShipPart_Boosters", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 1.0f, "Textures\\NormalMaps\\stones_NM_height", "ModelsCollisionData\\ShipParts\\ShipPart_Boosters");
            // The only ship part on PER_PIXEL_LIGHTING. The other three use the normal-mapping
            // effect.
            IxveRix.GameSystem.GameEngine.Loaders[24][3] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\ShipParts\\ShipPart_Spot", ModelEffectType.PER_PIXEL_LIGHTING, Vector3.One, 1.0f, 1.0f, "Textures\\NormalMaps\\stones_NM_height", "ModelsCollisionData\\ShipParts\\ShipPart_Spot");
            #endregion

            #region ITEMS
            // Loaders[25] holds the item models, ten slots. OM3DUpdatingOrder.NAVIGATION has the
            // value 3, which is the ShieldItem slot below.
            IxveRix.GameSystem.GameEngine.Loaders[25] = new ModelLoader[10];
            // Slots 0 to 4, 6 and 9 share one collision-data asset. Slot 5 uses the NextLevelItem
            // asset, slot 7 uses its own DoorSwitch asset, and slot 8 has none.
            IxveRix.GameSystem.GameEngine.Loaders[25][0] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Items\\HealthItem", ModelEffectType.PER_PIXEL_LIGHTING, Vector3.One, 1.0f, 1.0f, "", "ModelsCollisionData\\Items\\Item");

            // Same arguments as slot 0 except the model path, so these items differ only in their
            // model.
            IxveRix.GameSystem.GameEngine.Loaders[25][1] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Items\\FuelItem", ModelEffectType.PER_PIXEL_LIGHTING, Vector3.One, 1.0f, 1.0f, "", "ModelsCollisionData\\Items\\Item");
            IxveRix.GameSystem.GameEngine.Loaders[25][2] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Items\\BatteryItem", ModelEffectType.PER_PIXEL_LIGHTING, Vector3.One, 1.0f, 1.0f, "", "ModelsCollisionData\\Items\\Item");
            // Slot 3 must stay the ShieldItem, because OM3DUpdatingOrder.NAVIGATION is the literal
            // 3 and does not follow a reordering here.
            IxveRix.GameSystem.GameEngine.Loaders[25][3] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Items\\ShieldItem", ModelEffectType.PER_PIXEL_LIGHTING, Vector3.One, 1.0f, 1.0f, "", "ModelsCollisionData\\Items\\Item");
            IxveRix.GameSystem.GameEngine.Loaders[25][4] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Items\\TimeItem", ModelEffectType.PER_PIXEL_LIGHTING, Vector3.One, 1.0f, 1.0f, "", "ModelsCollisionData\\Items\\Item");
            IxveRix.GameSystem.GameEngine.Loaders[25][5] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Flag", ModelEffectType.CARTOON_NORMAL_MAPPING, Vector3.One, 1.0f, 1.0f, "", "ModelsCollisionData\\Items\\NextLevelItem");
            IxveRix.GameSystem.GameEngine.Loaders[25][6] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Items\\PauseItem", ModelEffectType.PER_PIXEL_LIGHTING, Vector3.One, 1.0f, 1.0f, "", "ModelsCollisionData\\Items\\Item");
            // The switch models pass new Vector3(3.0f, 3.0f, 3.0f) where the other items pass
            // Vector3.One. Only the Off model carries collision data.
            IxveRix.GameSystem.GameEngine.Loaders[25][7] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Items\\DoorSwitch_Off", ModelEffectType.PER_PIXEL_LIGHTING, new Vector3(3.0f, 3.0f, 3.0f), 1.0f, 1.0f, "", "ModelsCollisionData\\Items\\DoorSwitch");
            // The On model is built without a collision-data path, so the two switch states do not
            // share one.
            IxveRix.GameSystem.GameEngine.Loaders[25][8] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Items\\DoorSwitch_On", ModelEffectType.PER_PIXEL_LIGHTING, new Vector3(3.0f, 3.0f, 3.0f), 1.0f, 1.0f);
            // Slot 9 is the last of the ten slots allocated above.
            IxveRix.GameSystem.GameEngine.Loaders[25][9] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Items\\SlowMotionItem", ModelEffectType.PER_PIXEL_LIGHTING, Vector3.One, 1.0f, 1.0f, "", "ModelsCollisionData\\Items\\Item");
            #endregion

            #region ENEMIES
            // Loaders[26] holds the enemy models, 24 slots from 0 to 23. OM3DUpdatingOrder's
            // values 8, 13 and 21 are model indices into this array, so moving an entry here
            // changes what those enum values name.
            IxveRix.GameSystem.GameEngine.Loaders[26] = new ModelLoader[24];
            // The only enemy with 0.5f as the first number. It is also one of two enemies on
            // CARTOON_NORMAL_MAPPING, and it uses Vector3.One rather than the 3,3,3 vector most
            // enemies use.
            IxveRix.GameSystem.GameEngine.Loaders[26][0] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Enemies\\VolcanoEnemy", ModelEffectType.CARTOON_NORMAL_MAPPING, Vector3.One, 0.5f, 1.0f, "", "ModelsCollisionData\\Enemies\\VolcanoEnemy");
            IxveRix.GameSystem.GameEngine.Loaders[26][1] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Enemies\\LaserEmitterEnemy", ModelEffectType.PER_PIXEL_LIGHTING, new Vector3(3.0f, 3.0f, 3.0f), 1.0f, 1.0f, "", "ModelsCollisionData\\Enemies\\LaserEmitterEnemy");
            // The model asset is DummyModel while the collision data is the LaserBeamEnemy asset.
            // Slots 10, 17 and 23 follow the same pattern.
            IxveRix.GameSystem.GameEngine.Loaders[26][2] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\DummyModel", ModelEffectType.NO_LIGHTING, Vector3.One, 1.0f, 1.0f, "", "ModelsCollisionData\\Enemies\\LaserBeamEnemy");
            IxveRix.GameSystem.GameEngine.Loaders[26][3] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Enemies\\UFOEnemy", ModelEffectType.PER_PIXEL_LIGHTING, new Vector3(3.0f, 3.0f, 3.0f), 1.0f, 1.0f, "", "ModelsCollisionData\\Enemies\\UFOEnemy");
            // The first enemy with the caverns normal map and FORWARD_RENDERING_NORMAL_MAPPING.
            // The last number here is 0.5f, against 1.0f for most enemies.
            IxveRix.GameSystem.GameEngine.Loaders[26][4] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Enemies\\SpikeBoxEnemy", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, new Vector3(3.0f, 3.0f, 3.0f), 1.0f, 0.5f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Enemies\\SpikeBoxEnemy");
            IxveRix.GameSystem.GameEngine.Loaders[26][5] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Enemies\\SpikePineEnemy", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, new Vector3(3.0f, 3.0f, 3.0f), 1.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Enemies\\SpikePineEnemy");
            // The turret base passes 0.25f as its last number, the same as RotatingLasersEnemy at
            // slot 21.
            IxveRix.GameSystem.GameEngine.Loaders[26][6] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Enemies\\TurretBaseEnemy", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, new Vector3(3.0f, 3.0f, 3.0f), 1.0f, 0.25f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Enemies\\TurretBaseEnemy");
            IxveRix.GameSystem.GameEngine.Loaders[26][7] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Enemies\\TurretAimEnemy", ModelEffectType.PER_PIXEL_LIGHTING, new Vector3(3.0f, 3.0f, 3.0f), 1.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Enemies\\TurretAimEnemy");
            // Slot 8 is the value of OM3DUpdatingOrder.ENEMY. It is the only loader in the class
            // whose vector argument is new Vector3(2.0f, 0.0f, 0.0f).
            IxveRix.GameSystem.GameEngine.Loaders[26][8] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Enemies\\TurretBulletEnemy", ModelEffectType.PER_PIXEL_LIGHTING, new Vector3(2.0f, 0.0f, 0.0f), 1.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Enemies\\TurretBulletEnemy");
            // Turret360Enemy passes 0.15f, like slots 12 and 15.
            IxveRix.GameSystem.GameEngine.Loaders[26][9] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Enemies\\Turret360Enemy", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, new Vector3(3.0f, 3.0f, 3.0f), 1.0f, 0.15f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Enemies\\Turret360Enemy");
            // DummyModel again, this time paired with the DoorBeamEnemy collision data.
            IxveRix.GameSystem.GameEngine.Loaders[26][10] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\DummyModel", ModelEffectType.NO_LIGHTING, Vector3.One, 1.0f, 1.0f, "", "ModelsCollisionData\\Enemies\\DoorBeamEnemy");
            IxveRix.GameSystem.GameEngine.Loaders[26][11] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Enemies\\HammerEnemy", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Enemies\\HammerEnemy");
            // RocketLauncher360Enemy has no collision-data path, unlike its aim part at slot 13.
            IxveRix.GameSystem.GameEngine.Loaders[26][12] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Enemies\\RocketLauncher360Enemy", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, new Vector3(3.0f, 3.0f, 3.0f), 1.0f, 0.15f, "Textures\\NormalMaps\\caverns_NM_height");
            // Slot 13 is the value of OM3DUpdatingOrder.ROCKET_LAUNCHER_AIM_ENEMY.
            IxveRix.GameSystem.GameEngine.Loaders[26][13] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Enemies\\RocketLauncherAimEnemy", ModelEffectType.PER_PIXEL_LIGHTING, new Vector3(3.0f, 3.0f, 3.0f), 1.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Enemies\\RocketLauncherAimEnemy");
            IxveRix.GameSystem.GameEngine.Loaders[26][14] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Enemies\\HomingMissileEnemy", ModelEffectType.PER_PIXEL_LIGHTING, new Vector3(3.0f, 3.0f, 3.0f), 1.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Enemies\\HomingMissileEnemy");
            // DummyModel without collision data, with the same 3,3,3 vector, 0.15f and normal map
            // as slot 12.
            IxveRix.GameSystem.GameEngine.Loaders[26][15] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\DummyModel", ModelEffectType.NO_LIGHTING, new Vector3(3.0f, 3.0f, 3.0f), 1.0f, 0.15f, "Textures\\NormalMaps\\caverns_NM_height");
            IxveRix.GameSystem.GameEngine.Loaders[26][16] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Enemies\\RotatingDetectorAimEnemy", ModelEffectType.PER_PIXEL_LIGHTING, new Vector3(3.0f, 3.0f, 3.0f), 1.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Enemies\\RotatingDetectorAimEnemy");
            // DummyModel paired with the RotatingDetectorSensorEnemy collision data. Slot 16 is
            // the aim part and slot 18 the rocket part of the same group.
            IxveRix.GameSystem.GameEngine.Loaders[26][17] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\DummyModel", ModelEffectType.NO_LIGHTING, Vector3.One, 1.0f, 1.0f, "", "ModelsCollisionData\\Enemies\\RotatingDetectorSensorEnemy");
            IxveRix.GameSystem.GameEngine.Loaders[26][18] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Enemies\\RotatingDetectorRocketEnemy", ModelEffectType.PER_PIXEL_LIGHTING, new Vector3(3.0f, 3.0f, 3.0f), 1.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Enemies\\RotatingDetectorRocketEnemy");
            // SlidingDoorEnemy carries its own collision-data asset, separate from the
            // DoorBeamEnemy data at slot 10.
            IxveRix.GameSystem.GameEngine.Loaders[26][19] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Enemies\\SlidingDoorEnemy", ModelEffectType.PER_PIXEL_LIGHTING, new Vector3(3.0f, 3.0f, 3.0f), 1.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Enemies\\SlidingDoorEnemy");
            IxveRix.GameSystem.GameEngine.Loaders[26][20] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Enemies\\RockEnemy", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, new Vector3(3.0f, 3.0f, 3.0f), 1.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Enemies\\RockEnemy");
            // Slot 21 is the value of OM3DUpdatingOrder.ROTATING_LASERS_ENEMY, and its last number
            // is 0.25f.
            IxveRix.GameSystem.GameEngine.Loaders[26][21] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Enemies\\RotatingLasersEnemy", ModelEffectType.PER_PIXEL_LIGHTING, new Vector3(3.0f, 3.0f, 3.0f), 1.0f, 0.25f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Enemies\\RotatingLasersEnemy");
            IxveRix.GameSystem.GameEngine.Loaders[26][22] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Enemies\\RotatingLasersAimEnemy", ModelEffectType.PER_PIXEL_LIGHTING, new Vector3(3.0f, 3.0f, 3.0f), 1.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Enemies\\RotatingLasersAimEnemy");
            // Slot 23 is the last of the 24 slots allocated above.
            IxveRix.GameSystem.GameEngine.Loaders[26][23] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\DummyModel", ModelEffectType.NO_LIGHTING, Vector3.One, 1.0f, 1.0f, "", "ModelsCollisionData\\Enemies\\RotatingLasersLaserEnemy");
            #endregion

            # region OFFLINE
            // Loaders[27] is the last of the 28 outer slots. It holds one model built from the
            // same model and collision-data assets as Loaders[23][0], but with NO_LIGHTING and the
            // rocks normal map.
            IxveRix.GameSystem.GameEngine.Loaders[27] = new ModelLoader[1];
            // The player model is loaded a second time here, through a separate loader with its
            // own effect type.
            IxveRix.GameSystem.GameEngine.Loaders[27][0] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\ship_base", ModelEffectType.NO_LIGHTING, Vector3.One, 1.0f, 1.0f, "Textures\\NormalMaps\\rocks_NM_height", "ModelsCollisionData\\MainCharacter"); 
            #endregion
        }

        /// <summary>
        /// Method for initializing the model loaders of level 1 of the game
        /// <note>
        /// Method was seperated from other model loaders, because Level 1 is always loaded.
        /// This saves memory, since the other levels do not have to be loaded.
        /// </note>
        /// </summary>
        private void InitLoadersLevel01()
        {
            #region LEVEL 1
            // Loaders[3] holds level 1's sections, thirteen slots. This follows the 2n+1 rule with
            // n = 1.
            IxveRix.GameSystem.GameEngine.Loaders[3] = new ModelLoader[13];
            // Slot 0, the A00 section, is the only level 1 section built without a collision-data
            // path.
            IxveRix.GameSystem.GameEngine.Loaders[3][0] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level01\\level01_A00", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height");
            IxveRix.GameSystem.GameEngine.Loaders[3][1] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level01\\level01_A01", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level01\\Level01_A01");
            IxveRix.GameSystem.GameEngine.Loaders[3][2] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level01\\level01_A02", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level01\\Level01_A02");
            IxveRix.GameSystem.GameEngine.Loaders[3][3] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level01\\level01_A03", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level01\\Level01_A03");
            IxveRix.GameSystem.GameEngine.Loaders[3][4] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level01\\level01_A04", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level01\\Level01_A04");
            IxveRix.GameSystem.GameEngine.Loaders[3][5] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level01\\level01_A05", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level01\\Level01_A05");
            IxveRix.GameSystem.GameEngine.Loaders[3][6] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level01\\level01_A06", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level01\\Level01_A06");
            // Slot 7 holds the joined A0607 section, so model indices no longer equal section
            // numbers after slot 6.
            IxveRix.GameSystem.GameEngine.Loaders[3][7] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level01\\level01_A0607", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level01\\Level01_A0607");
            // From here on the slot is the section number plus one: slot 8 is A07, and so on.
            IxveRix.GameSystem.GameEngine.Loaders[3][8] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level01\\level01_A07", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level01\\Level01_A07");
            IxveRix.GameSystem.GameEngine.Loaders[3][9] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level01\\level01_A08", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level01\\Level01_A08");
            IxveRix.GameSystem.GameEngine.Loaders[3][10] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level01\\level01_A09", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level01\\Level01_A09");
            IxveRix.GameSystem.GameEngine.Loaders[3][11] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level01\\level01_A10", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level01\\Level01_A10");
            // Slot 12 holds A11, the last section, filling the thirteen slots.
            IxveRix.GameSystem.GameEngine.Loaders[3][12] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level01\\level01_A11", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level01\\Level01_A11");
            #endregion

            #region LEVEL 1 ELEMENTS
            // Loaders[4] holds level 1's elements, 2n+2 with n = 1, as a single per-pixel-lit
            // model.
            IxveRix.GameSystem.GameEngine.Loaders[4] = new ModelLoader[1];
            IxveRix.GameSystem.GameEngine.Loaders[4][0] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level01\\level01_A00_Elements", ModelEffectType.PER_PIXEL_LIGHTING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height");
            #endregion
        }

        /// <summary>
        /// Method for initializing the model loaders of level 2 of the game
        /// </summary>
        private void InitLoadersLevel02()
        {
            #region LEVEL 2
            // Loaders[5] holds level 2's thirteen sections A00 to A12, and here the slot equals
            // the section number. It is filled only through LoadLevel(2), which InitLevels calls.
            // Unlike the other levels, these sections use the rocks normal map.
            IxveRix.GameSystem.GameEngine.Loaders[5] = new ModelLoader[13];
            // Unlike level 1, level 2's A00 section carries collision data, so every level 2
            // section has a collision-data path.
            IxveRix.GameSystem.GameEngine.Loaders[5][0] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level02\\Level02_A00", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\rocks_NM_height", "ModelsCollisionData\\Levels\\Level02\\Level02_A00");
            IxveRix.GameSystem.GameEngine.Loaders[5][1] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level02\\Level02_A01", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\rocks_NM_height", "ModelsCollisionData\\Levels\\Level02\\Level02_A01");
            IxveRix.GameSystem.GameEngine.Loaders[5][2] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level02\\Level02_A02", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\rocks_NM_height", "ModelsCollisionData\\Levels\\Level02\\Level02_A02");
            IxveRix.GameSystem.GameEngine.Loaders[5][3] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level02\\Level02_A03", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\rocks_NM_height", "ModelsCollisionData\\Levels\\Level02\\Level02_A03");
            IxveRix.GameSystem.GameEngine.Loaders[5][4] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level02\\Level02_A04", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\rocks_NM_height", "ModelsCollisionData\\Levels\\Level02\\Level02_A04");
            IxveRix.GameSystem.GameEngine.Loaders[5][5] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level02\\Level02_A05", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\rocks_NM_height", "ModelsCollisionData\\Levels\\Level02\\Level02_A05");
            IxveRix.GameSystem.GameEngine.Loaders[5][6] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level02\\Level02_A06", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\rocks_NM_height", "ModelsCollisionData\\Levels\\Level02\\Level02_A06");
            IxveRix.GameSystem.GameEngine.Loaders[5][7] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level02\\Level02_A07", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\rocks_NM_height", "ModelsCollisionData\\Levels\\Level02\\Level02_A07");
            IxveRix.GameSystem.GameEngine.Loaders[5][8] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level02\\Level02_A08", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\rocks_NM_height", "ModelsCollisionData\\Levels\\Level02\\Level02_A08");
            IxveRix.GameSystem.GameEngine.Loaders[5][9] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level02\\Level02_A09", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\rocks_NM_height", "ModelsCollisionData\\Levels\\Level02\\Level02_A09");
            IxveRix.GameSystem.GameEngine.Loaders[5][10] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level02\\Level02_A10", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\rocks_NM_height", "ModelsCollisionData\\Levels\\Level02\\Level02_A10");
            IxveRix.GameSystem.GameEngine.Loaders[5][11] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level02\\Level02_A11", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\rocks_NM_height", "ModelsCollisionData\\Levels\\Level02\\Level02_A11");
            IxveRix.GameSystem.GameEngine.Loaders[5][12] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level02\\Level02_A12", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\rocks_NM_height", "ModelsCollisionData\\Levels\\Level02\\Level02_A12");
            #endregion

            #region LEVEL 2 ELEMENTS
            // Loaders[6] holds level 2's element models in thirteen slots. Only slots 0 to 3 and 5
            // to 12 are assigned below, so slot 4 stays null.
            IxveRix.GameSystem.GameEngine.Loaders[6] = new ModelLoader[13];
            IxveRix.GameSystem.GameEngine.Loaders[6][0] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level02\\Level02_A01_Elements", ModelEffectType.PER_PIXEL_LIGHTING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height");
            // This entry passes 3.0f, 1.0f where its neighbours pass 1.0f, 3.0f.
            IxveRix.GameSystem.GameEngine.Loaders[6][1] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level02\\Level02_A03_Elements00", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height");
            IxveRix.GameSystem.GameEngine.Loaders[6][2] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level02\\Level02_A03_Elements01", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height");
            IxveRix.GameSystem.GameEngine.Loaders[6][3] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level02\\Level02_A04_Elements", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height");
            
            // After slot 3 the assignments go on at slot 5. The element names follow section
            // numbers (A05 here), not slot numbers.
            IxveRix.GameSystem.GameEngine.Loaders[6][5] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level02\\Level02_A05_Elements", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height");
            IxveRix.GameSystem.GameEngine.Loaders[6][6] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level02\\Level02_A06_Elements", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height");
            IxveRix.GameSystem.GameEngine.Loaders[6][7] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level02\\Level02_A07_Elements", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height");
            IxveRix.GameSystem.GameEngine.Loaders[6][8] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level02\\Level02_A08_Elements", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height");
            IxveRix.GameSystem.GameEngine.Loaders[6][9] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level02\\Level02_A09_Elements", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height");
            IxveRix.GameSystem.GameEngine.Loaders[6][10] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level02\\Level02_A10_Elements", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height");
            IxveRix.GameSystem.GameEngine.Loaders[6][11] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level02\\Level02_A11_Elements", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height");
            IxveRix.GameSystem.GameEngine.Loaders[6][12] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level02\\Level02_A12_Elements", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height");
            #endregion
        }

        /// <summary>
        /// Method for initializing the model loaders of level 3 of the game
        /// </summary>
        private void InitLoadersLevel03()
        {
            #region LEVEL 3
            // Loaders[7] holds level 3's fourteen sections A00 to A13 (2n+1 with n = 3), and each
            // slot equals its section number.
            IxveRix.GameSystem.GameEngine.Loaders[7] = new ModelLoader[14];
            IxveRix.GameSystem.GameEngine.Loaders[7][0] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level03\\Level03_A00", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level03\\Level03_A00");
            IxveRix.GameSystem.GameEngine.Loaders[7][1] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level03\\Level03_A01", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level03\\Level03_A01");
            IxveRix.GameSystem.GameEngine.Loaders[7][2] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level03\\Level03_A02", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level03\\Level03_A02");
            IxveRix.GameSystem.GameEngine.Loaders[7][3] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level03\\Level03_A03", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level03\\Level03_A03");
            IxveRix.GameSystem.GameEngine.Loaders[7][4] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level03\\Level03_A04", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level03\\Level03_A04");
            IxveRix.GameSystem.GameEngine.Loaders[7][5] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level03\\Level03_A05", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level03\\Level03_A05");
            IxveRix.GameSystem.GameEngine.Loaders[7][6] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level03\\Level03_A06", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level03\\Level03_A06");
            IxveRix.GameSystem.GameEngine.Loaders[7][7] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level03\\Level03_A07", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level03\\Level03_A07");
            IxveRix.GameSystem.GameEngine.Loaders[7][8] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level03\\Level03_A08", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level03\\Level03_A08");
            IxveRix.GameSystem.GameEngine.Loaders[7][9] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level03\\Level03_A09", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level03\\Level03_A09");
            IxveRix.GameSystem.GameEngine.Loaders[7][10] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level03\\Level03_A10", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level03\\Level03_A10");
            IxveRix.GameSystem.GameEngine.Loaders[7][11] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level03\\Level03_A11", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level03\\Level03_A11");
            IxveRix.GameSystem.GameEngine.Loaders[7][12] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level03\\Level03_A12", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level03\\Level03_A12");
            // Slot 13 is the last of the fourteen slots allocated above.
            IxveRix.GameSystem.GameEngine.Loaders[7][13] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level03\\Level03_A13", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level03\\Level03_A13");
            #endregion

            #region LEVEL 3 ELEMENTS
            // Loaders[8] holds level 3's single element model.
            IxveRix.GameSystem.GameEngine.Loaders[8] = new ModelLoader[1];
            IxveRix.GameSystem.GameEngine.Loaders[8][0] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level03\\Level03_A00_Elements", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height");
            #endregion
        }

        /// <summary>
        /// Method for initializing the model loaders of level 4 of the game
        /// </summary>
        private void InitLoadersLevel04()
        {
            #region LEVEL 4
            // Loaders[9] holds level 4's thirteen sections. These pass 2.5f as the last number
            // where levels 1 to 3 pass 3.0f.
            IxveRix.GameSystem.GameEngine.Loaders[9] = new ModelLoader[13];
            IxveRix.GameSystem.GameEngine.Loaders[9][0] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level04\\Level04_A00", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 2.5f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level04\\Level04_A00");
            IxveRix.GameSystem.GameEngine.Loaders[9][1] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level04\\Level04_A01", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 2.5f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level04\\Level04_A01");
            IxveRix.GameSystem.GameEngine.Loaders[9][2] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level04\\Level04_A02", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 2.5f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level04\\Level04_A02");
            IxveRix.GameSystem.GameEngine.Loaders[9][3] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level04\\Level04_A03", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 2.5f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level04\\Level04_A03");
            IxveRix.GameSystem.GameEngine.Loaders[9][4] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level04\\Level04_A04", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 2.5f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level04\\Level04_A04");
            IxveRix.GameSystem.GameEngine.Loaders[9][5] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level04\\Level04_A05", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 2.5f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level04\\Level04_A05");
            IxveRix.GameSystem.GameEngine.Loaders[9][6] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level04\\Level04_A06", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 2.5f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level04\\Level04_A06");
            IxveRix.GameSystem.GameEngine.Loaders[9][7] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level04\\Level04_A07", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 2.5f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level04\\Level04_A07");
            IxveRix.GameSystem.GameEngine.Loaders[9][8] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level04\\Level04_A08", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 2.5f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level04\\Level04_A08");
            IxveRix.GameSystem.GameEngine.Loaders[9][9] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level04\\Level04_A09", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 2.5f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level04\\Level04_A09");
            IxveRix.GameSystem.GameEngine.Loaders[9][10] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level04\\Level04_A10", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 2.5f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level04\\Level04_A10");
            IxveRix.GameSystem.GameEngine.Loaders[9][11] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level04\\Level04_A11", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 2.5f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level04\\Level04_A11");
            // Slot 12 holds A12, the last of the thirteen slots.
            IxveRix.GameSystem.GameEngine.Loaders[9][12] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level04\\Level04_A12", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 2.5f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level04\\Level04_A12");
            #endregion

            #region LEVEL 4 ELEMENTS
            // Loaders[10] holds level 4's two element models.
            IxveRix.GameSystem.GameEngine.Loaders[10] = new ModelLoader[2];
            IxveRix.GameSystem.GameEngine.Loaders[10][0] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level04\\Level04_A00_Elements", ModelEffectType.PER_PIXEL_LIGHTING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height");
            // The second element passes new Vector3(2.0f, 2.0f, 2.0f) and 0.25f, unlike the
            // Vector3.One and 3.0f of the first.
            IxveRix.GameSystem.GameEngine.Loaders[10][1] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level04\\Level04_A01_Elements", ModelEffectType.PER_PIXEL_LIGHTING, new Vector3(2.0f, 2.0f, 2.0f), 1.0f, 0.25f, "Textures\\NormalMaps\\caverns_NM_height");
            #endregion
        }

        /// <summary>
        /// Method for initializing the model loaders of level 5 of the game
        /// </summary>
        private void InitLoadersLevel05()
        {
            #region LEVEL 5
            // Loaders[11] holds level 5's six sections, using the bump normal map and 9.0f. This
            // method assigns no element array, and nothing in this class writes Loaders[12], so
            // that slot stays null.
            IxveRix.GameSystem.GameEngine.Loaders[11] = new ModelLoader[6];
            IxveRix.GameSystem.GameEngine.Loaders[11][0] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level05\\Level05_A00", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 9.0f, "Textures\\NormalMaps\\bump_NM_height", "ModelsCollisionData\\Levels\\Level05\\Level05_A00");
            IxveRix.GameSystem.GameEngine.Loaders[11][1] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level05\\Level05_A01", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 9.0f, "Textures\\NormalMaps\\bump_NM_height", "ModelsCollisionData\\Levels\\Level05\\Level05_A01");
            IxveRix.GameSystem.GameEngine.Loaders[11][2] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level05\\Level05_A02", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 9.0f, "Textures\\NormalMaps\\bump_NM_height", "ModelsCollisionData\\Levels\\Level05\\Level05_A02");
            IxveRix.GameSystem.GameEngine.Loaders[11][3] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level05\\Level05_A03", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 9.0f, "Textures\\NormalMaps\\bump_NM_height", "ModelsCollisionData\\Levels\\Level05\\Level05_A03");
            IxveRix.GameSystem.GameEngine.Loaders[11][4] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level05\\Level05_A04", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 9.0f, "Textures\\NormalMaps\\bump_NM_height", "ModelsCollisionData\\Levels\\Level05\\Level05_A04");
            // Slot 5 holds A05, the last of six.
            IxveRix.GameSystem.GameEngine.Loaders[11][5] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level05\\Level05_A05", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 9.0f, "Textures\\NormalMaps\\bump_NM_height", "ModelsCollisionData\\Levels\\Level05\\Level05_A05");
            #endregion
        }

        /// <summary>
        /// Method for initializing the model loaders of level 6 of the game
        /// </summary>
        private void InitLoadersLevel06()
        {
            #region LEVEL 6
            // Loaders[13] holds level 6 (2 * 6 + 1 = 13), fourteen sections A00 to A13, using 2.5f
            // like level 4.
            IxveRix.GameSystem.GameEngine.Loaders[13] = new ModelLoader[14];
            IxveRix.GameSystem.GameEngine.Loaders[13][0] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level06\\Level06_A00", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 2.5f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level06\\Level06_A00");
            IxveRix.GameSystem.GameEngine.Loaders[13][1] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level06\\Level06_A01", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 2.5f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level06\\Level06_A01");
            IxveRix.GameSystem.GameEngine.Loaders[13][2] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level06\\Level06_A02", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 2.5f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level06\\Level06_A02");
            IxveRix.GameSystem.GameEngine.Loaders[13][3] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level06\\Level06_A03", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 2.5f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level06\\Level06_A03");
            IxveRix.GameSystem.GameEngine.Loaders[13][4] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level06\\Level06_A04", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 2.5f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level06\\Level06_A04");
            IxveRix.GameSystem.GameEngine.Loaders[13][5] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level06\\Level06_A05", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 2.5f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level06\\Level06_A05");
            IxveRix.GameSystem.GameEngine.Loaders[13][6] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level06\\Level06_A06", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 2.5f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level06\\Level06_A06");
            IxveRix.GameSystem.GameEngine.Loaders[13][7] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level06\\Level06_A07", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 2.5f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level06\\Level06_A07");
            IxveRix.GameSystem.GameEngine.Loaders[13][8] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level06\\Level06_A08", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 2.5f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level06\\Level06_A08");
            IxveRix.GameSystem.GameEngine.Loaders[13][9] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level06\\Level06_A09", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 2.5f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level06\\Level06_A09");
            IxveRix.GameSystem.GameEngine.Loaders[13][10] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level06\\Level06_A10", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 2.5f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level06\\Level06_A10");
            IxveRix.GameSystem.GameEngine.Loaders[13][11] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level06\\Level06_A11", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 2.5f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level06\\Level06_A11");
            IxveRix.GameSystem.GameEngine.Loaders[13][12] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level06\\Level06_A12", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 2.5f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level06\\Level06_A12");
            // Slot 13 holds A13, filling the fourteen slots.
            IxveRix.GameSystem.GameEngine.Loaders[13][13] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level06\\Level06_A13", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 2.5f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level06\\Level06_A13");
            #endregion

            #region LEVEL 6 ELEMENTS
            // Loaders[14] holds level 6's single element model.
            IxveRix.GameSystem.GameEngine.Loaders[14] = new ModelLoader[1];
            IxveRix.GameSystem.GameEngine.Loaders[14][0] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level06\\Level06_A01_Elements", ModelEffectType.PER_PIXEL_LIGHTING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height");
            #endregion
        }

        /// <summary>
        /// Method for initializing the model loaders of level 7 of the game
        /// </summary>
        private void InitLoadersLevel07()
        {
            #region LEVEL 7
            // Loaders[15] holds level 7's fourteen sections. From this level on the two numbers
            // read 3.0f, 1.0f, swapped against levels 1 to 6.
            IxveRix.GameSystem.GameEngine.Loaders[15] = new ModelLoader[14];
            IxveRix.GameSystem.GameEngine.Loaders[15][0] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level07\\Level07_A00", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level07\\Level07_A00");
            IxveRix.GameSystem.GameEngine.Loaders[15][1] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level07\\Level07_A01", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level07\\Level07_A01");
            IxveRix.GameSystem.GameEngine.Loaders[15][2] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level07\\Level07_A02", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level07\\Level07_A02");
            IxveRix.GameSystem.GameEngine.Loaders[15][3] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level07\\Level07_A03", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level07\\Level07_A03");
            IxveRix.GameSystem.GameEngine.Loaders[15][4] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level07\\Level07_A04", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level07\\Level07_A04");
            IxveRix.GameSystem.GameEngine.Loaders[15][5] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level07\\Level07_A05", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level07\\Level07_A05");
            IxveRix.GameSystem.GameEngine.Loaders[15][6] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level07\\Level07_A06", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level07\\Level07_A06");
            IxveRix.GameSystem.GameEngine.Loaders[15][7] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level07\\Level07_A07", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level07\\Level07_A07");
            IxveRix.GameSystem.GameEngine.Loaders[15][8] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level07\\Level07_A08", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level07\\Level07_A08");
            IxveRix.GameSystem.GameEngine.Loaders[15][9] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level07\\Level07_A09", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level07\\Level07_A09");
            IxveRix.GameSystem.GameEngine.Loaders[15][10] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level07\\Level07_A10", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level07\\Level07_A10");
            IxveRix.GameSystem.GameEngine.Loaders[15][11] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level07\\Level07_A11", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level07\\Level07_A11");
            IxveRix.GameSystem.GameEngine.Loaders[15][12] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level07\\Level07_A12", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level07\\Level07_A12");
            // Slot 13 holds A13, the last of fourteen.
            IxveRix.GameSystem.GameEngine.Loaders[15][13] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level07\\Level07_A13", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level07\\Level07_A13");
            #endregion

            #region LEVEL 7 ELEMENTS
            // Loaders[16] holds level 7's single element model.
            IxveRix.GameSystem.GameEngine.Loaders[16] = new ModelLoader[1];
            IxveRix.GameSystem.GameEngine.Loaders[16][0] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level07\\Level07_A01_Elements", ModelEffectType.PER_PIXEL_LIGHTING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height");
            #endregion
        }

        /// <summary>
        /// Method for initializing the model loaders of level 8 of the game
        /// </summary>
        private void InitLoadersLevel08()
        {
            #region LEVEL 8
            // Loaders[17] holds level 8's nineteen models. Slots 0 to 12 are sections A00 to A12,
            // and slots 13 to 18 hold joined names such as A0203.
            IxveRix.GameSystem.GameEngine.Loaders[17] = new ModelLoader[19];
            IxveRix.GameSystem.GameEngine.Loaders[17][0] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level08\\Level08_A00", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level08\\Level08_A00");
            IxveRix.GameSystem.GameEngine.Loaders[17][1] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level08\\Level08_A01", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level08\\Level08_A01");
            IxveRix.GameSystem.GameEngine.Loaders[17][2] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level08\\Level08_A02", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level08\\Level08_A02");
            IxveRix.GameSystem.GameEngine.Loaders[17][3] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level08\\Level08_A03", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level08\\Level08_A03");
            IxveRix.GameSystem.GameEngine.Loaders[17][4] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level08\\Level08_A04", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level08\\Level08_A04");
            IxveRix.GameSystem.GameEngine.Loaders[17][5] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level08\\Level08_A05", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level08\\Level08_A05");
            IxveRix.GameSystem.GameEngine.Loaders[17][6] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level08\\Level08_A06", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level08\\Level08_A06");
            IxveRix.GameSystem.GameEngine.Loaders[17][7] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level08\\Level08_A07", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level08\\Level08_A07");
            IxveRix.GameSystem.GameEngine.Loaders[17][8] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level08\\Level08_A08", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level08\\Level08_A08");
            IxveRix.GameSystem.GameEngine.Loaders[17][9] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level08\\Level08_A09", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level08\\Level08_A09");
            IxveRix.GameSystem.GameEngine.Loaders[17][10] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level08\\Level08_A10", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level08\\Level08_A10");
            IxveRix.GameSystem.GameEngine.Loaders[17][11] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level08\\Level08_A11", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level08\\Level08_A11");
            IxveRix.GameSystem.GameEngine.Loaders[17][12] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level08\\Level08_A12", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level08\\Level08_A12");
            // Slot 13 is the first joined entry, so slot numbers and section names part ways from
            // here on.
            IxveRix.GameSystem.GameEngine.Loaders[17][13] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level08\\Level08_A0203", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level08\\Level08_A0203");
            IxveRix.GameSystem.GameEngine.Loaders[17][14] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level08\\Level08_A0405", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level08\\Level08_A0405");
            IxveRix.GameSystem.GameEngine.Loaders[17][15] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level08\\Level08_A0506", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level08\\Level08_A0506");
            IxveRix.GameSystem.GameEngine.Loaders[17][16] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level08\\Level08_A0607", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level08\\Level08_A0607");
            IxveRix.GameSystem.GameEngine.Loaders[17][17] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level08\\Level08_A0708", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level08\\Level08_A0708");
            // Slot 18, A0902, is the last of the nineteen slots allocated above.
            IxveRix.GameSystem.GameEngine.Loaders[17][18] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level08\\Level08_A0902", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level08\\Level08_A0902");
            #endregion

            #region LEVEL 8 ELEMENTS
            // Loaders[18] holds level 8's single element model.
            IxveRix.GameSystem.GameEngine.Loaders[18] = new ModelLoader[1];
            IxveRix.GameSystem.GameEngine.Loaders[18][0] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level08\\Level08_A01_Elements", ModelEffectType.PER_PIXEL_LIGHTING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height");
            #endregion
        }

        /// <summary>
        /// Method for initializing the model loaders of level 9 of the game
        /// </summary>
        private void InitLoadersLevel09()
        {
            #region LEVEL 9
            // Loaders[19] holds level 9's ten sections A00 to A09, and each slot equals its
            // section number.
            IxveRix.GameSystem.GameEngine.Loaders[19] = new ModelLoader[10];
            IxveRix.GameSystem.GameEngine.Loaders[19][0] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level09\\Level09_A00", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level09\\Level09_A00");
            IxveRix.GameSystem.GameEngine.Loaders[19][1] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level09\\Level09_A01", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level09\\Level09_A01");
            IxveRix.GameSystem.GameEngine.Loaders[19][2] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level09\\Level09_A02", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level09\\Level09_A02");
            IxveRix.GameSystem.GameEngine.Loaders[19][3] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level09\\Level09_A03", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level09\\Level09_A03");
            IxveRix.GameSystem.GameEngine.Loaders[19][4] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level09\\Level09_A04", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level09\\Level09_A04");
            IxveRix.GameSystem.GameEngine.Loaders[19][5] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level09\\Level09_A05", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level09\\Level09_A05");
            IxveRix.GameSystem.GameEngine.Loaders[19][6] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level09\\Level09_A06", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level09\\Level09_A06");
            IxveRix.GameSystem.GameEngine.Loaders[19][7] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level09\\Level09_A07", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level09\\Level09_A07");
            IxveRix.GameSystem.GameEngine.Loaders[19][8] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level09\\Level09_A08", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level09\\Level09_A08");
            IxveRix.GameSystem.GameEngine.Loaders[19][9] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level09\\Level09_A09", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 3.0f, 1.0f, "Textures\\NormalMaps\\caverns_NM_height", "ModelsCollisionData\\Levels\\Level09\\Level09_A09");
            #endregion

            #region LEVEL 9 ELEMENTS
            // Loaders[20] holds level 9's single element model.
            IxveRix.GameSystem.GameEngine.Loaders[20] = new ModelLoader[1];
            IxveRix.GameSystem.GameEngine.Loaders[20][0] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level09\\Level09_A01_Elements", ModelEffectType.PER_PIXEL_LIGHTING, Vector3.One, 1.0f, 3.0f, "Textures\\NormalMaps\\caverns_NM_height");
            #endregion
        }

        /// <summary>
        /// Method for initializing the model loaders of level 10 of the game
        /// </summary>
        private void InitLoadersLevel10()
        {
            #region LEVEL 10
            // Loaders[21] holds level 10's eleven sections (2 * 10 + 1 = 21), using the bump
            // normal map and 7.0f. Like level 5 it has no element array, and Loaders[22] is never
            // assigned in this class.
            IxveRix.GameSystem.GameEngine.Loaders[21] = new ModelLoader[11];
            IxveRix.GameSystem.GameEngine.Loaders[21][0] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level10\\Level10_A00", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 7.0f, "Textures\\NormalMaps\\bump_NM_height", "ModelsCollisionData\\Levels\\Level10\\Level10_A00");
            IxveRix.GameSystem.GameEngine.Loaders[21][1] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level10\\Level10_A01", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 7.0f, "Textures\\NormalMaps\\bump_NM_height", "ModelsCollisionData\\Levels\\Level10\\Level10_A01");
            IxveRix.GameSystem.GameEngine.Loaders[21][2] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level10\\Level10_A02", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 7.0f, "Textures\\NormalMaps\\bump_NM_height", "ModelsCollisionData\\Levels\\Level10\\Level10_A02");
            IxveRix.GameSystem.GameEngine.Loaders[21][3] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level10\\Level10_A03", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 7.0f, "Textures\\NormalMaps\\bump_NM_height", "ModelsCollisionData\\Levels\\Level10\\Level10_A03");
            IxveRix.GameSystem.GameEngine.Loaders[21][4] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level10\\Level10_A04", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 7.0f, "Textures\\NormalMaps\\bump_NM_height", "ModelsCollisionData\\Levels\\Level10\\Level10_A04");
            IxveRix.GameSystem.GameEngine.Loaders[21][5] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level10\\Level10_A05", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 7.0f, "Textures\\NormalMaps\\bump_NM_height", "ModelsCollisionData\\Levels\\Level10\\Level10_A05");
            IxveRix.GameSystem.GameEngine.Loaders[21][6] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level10\\Level10_A06", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 7.0f, "Textures\\NormalMaps\\bump_NM_height", "ModelsCollisionData\\Levels\\Level10\\Level10_A06");
            IxveRix.GameSystem.GameEngine.Loaders[21][7] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level10\\Level10_A07", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 7.0f, "Textures\\NormalMaps\\bump_NM_height", "ModelsCollisionData\\Levels\\Level10\\Level10_A07");
            IxveRix.GameSystem.GameEngine.Loaders[21][8] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level10\\Level10_A08", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 7.0f, "Textures\\NormalMaps\\bump_NM_height", "ModelsCollisionData\\Levels\\Level10\\Level10_A08");
            IxveRix.GameSystem.GameEngine.Loaders[21][9] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level10\\Level10_A09", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 7.0f, "Textures\\NormalMaps\\bump_NM_height", "ModelsCollisionData\\Levels\\Level10\\Level10_A09");
            // Slot 10 holds A10, the last of eleven.
            IxveRix.GameSystem.GameEngine.Loaders[21][10] = new ModelLoader(IxveRix.GameSystem.GameEngine.GameContent, "Models\\Levels\\Level10\\Level10_A10", ModelEffectType.FORWARD_RENDERING_NORMAL_MAPPING, Vector3.One, 1.0f, 7.0f, "Textures\\NormalMaps\\bump_NM_height", "ModelsCollisionData\\Levels\\Level10\\Level10_A10");
            #endregion
        }

        /// <summary>
        /// Method for initializing the GraphicsEngine of the game
        /// </summary>
        protected override void InitGraphicsEngine()
        {
            // Call the base class' method
            base.InitGraphicsEngine();

            // Global ambient light
            EffectGlobals.colorGlobalAmbient.X = EffectGlobals.colorGlobalAmbient.Y = EffectGlobals.colorGlobalAmbient.Z = 0.1f;

            // Create the lights of the scene: a spot light and a point light
            IxveRix.GameSystem.GameEngine.GraphicsEngine.Lights = new Light[EffectGlobals.lightsCount];
            // The Lights array has EffectGlobals.lightsCount slots, and only indices 0 and 1 are
            // written here. lightsCount must therefore be at least 2, or this throws
            // IndexOutOfRangeException, and any slot past 1 stays null. The base call above runs
            // first, so GraphicsEngine exists before its Lights are replaced.
            IxveRix.GameSystem.GameEngine.GraphicsEngine.Lights[0] = new Light("Spot Light", new Vector4(1.0f, 1.0f, 1.0f, 1.0f), new Vector4(1.0f, 1.0f, 1.0f, 1.0f), new Vector4(0.0f, 0.0f, 0.0f, 1.0f), 0.005f, new Vector3(-1, 20, 0), new Vector3(0, 1, 0), 10, 40, 1);
            // The point light uses a shorter Light constructor than the spot light, ending at the
            // position vector with no further arguments.
            IxveRix.GameSystem.GameEngine.GraphicsEngine.Lights[1] = new Light("Point Light", new Vector4(0.5f, 0.2f, 0.1f, 1.0f), new Vector4(0.6f, 0.6f, 0.6f, 1.0f), new Vector4(0.0f, 0.0f, 0.0f, 1.0f), 0.15f, new Vector3(0.0f, 3.0f, 0.0f));
        }

        /// <summary>
        /// Method for initializing the PhysicsEngine
        /// </summary>
        protected override void InitPhysicsEngine()
        {
            // Replaces the static physics engine. The first argument points down the Y axis with
            // length 9.8. The level-change methods later clear this engine's PhysicsObjectsList.
            IxveRix.GameSystem.GameEngine.PhysicsEngine = new PhysicsEngine(new Vector3(0.0f, -9.8f, 0.0f), true, 0.99f, 0.95f, 15);
        }

        /// <summary>
        /// Method for initializing the player, the HUD and the game levels
        /// </summary>
        protected override void InitLevels()
        {
            // Initialize the Player/Main Character
            mainCharacter = new MainCharacter("ship_base", 23, 0, new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(0.5f, 0.5f, 0.5f), new Vector3(1.0f, 1.0f, 1.0f), Vector3.Up * 50, Vector3.Zero,  RigidBodyShape.SPHERE, true);
            // The call above builds the player from Loaders[23][0] with scale 0.5, an initial
            // velocity of (0, 50, 0) and RigidBodyShape.SPHERE, which equals SPHERICAL. The player
            // takes CurrentDifficulty here, the beginner preset unless the difficulty was toggled
            // earlier. Both HUDs below need this object and the graphics engine's SpriteBatch, so
            // the player must be built first.
            mainCharacter.Difficulty = this.CurrentDifficulty;
            // Make the player model that easier the game engine has access to it
            GameEngine.PlayerGameObject = mainCharacter;

            // Create the GUI for the game
            hud = new OM3DHUD(IxveRix.GameSystem.GameEngine.GraphicsEngine.SpriteBatch, mainCharacter);
            // Create the GUI for the game
            hudMainMenu = new OM3DHUDMainMenu(IxveRix.GameSystem.GameEngine.GraphicsEngine.SpriteBatch);

            // Initialize the game levels
            // Initialize the array that stores all the game levels.
            this.Levels = new Level[11]; // MAIN MENU, Level 1, Level 2, ... , Level 10
            // Level 0 --> Main Menu
            this.Levels[0] = new OM3DMainMenu(OM3DLevels.InitMainMenu, OM3DLevels.ResetMainMenu, 0);

            // Load up front Level 1 and Level 2
            this.Levels[1] = new OM3DLevel(OM3DLevels.InitLevel1, OM3DLevels.ResetLevel1, 1);
            // Level 2 is built now, filling Loaders[5], Loaders[6] and Levels[2]. Trial-mode
            // NextLevel jumps from level 1 straight to Levels[2] without calling LoadLevel, so
            // that path needs this. Levels[3] to Levels[10] stay null until LoadLevel reaches
            // them, and Levels.Length (11) is what the high-score engine below is sized by.
            this.LoadLevel(2);

            // Init the High Scores Engine
            IxveRix.GameSystem.GameEngine.HighScoresEngine = new IxveRix.GameStates.HighScoresState(this.Levels.Length, 10);

            // Set the first level that is load-able in the array of levels
            this.CurrentLevel = this.Levels[0];
            // Reset the state of the current level
            this.CurrentLevel.ResetLevel(this.CurrentLevel);
        }

        /// <summary>
        /// Method that initializes the level with the specific index
        /// </summary>
        /// <param name="levelIdx">index of the level</param>
        private void LoadLevel(int levelIdx)
        {
            // Cases exist only for 2 to 10. Any other index, including 0, 1, negative values or
            // values past 10, matches nothing and changes neither Loaders nor Levels. Calling it
            // again for a loaded level would rebuild its loaders and replace the Level, which is
            // why NextLevel and GoToLevel call it only when the slot is null.
            switch (levelIdx)
            {
                #region LEVEL 2
                // In each case the loaders are created before the Level object, so Loaders[2n+1]
                // and Loaders[2n+2] exist by the time the level is constructed.
                case 2:
                    this.InitLoadersLevel02();
                    // The third argument matches the Levels slot. NextLevel and GoToLevel later
                    // write CurrentLevel.Index into the gamer presence value.
                    this.Levels[2] = new OM3DLevel(OM3DLevels.InitLevel2, OM3DLevels.ResetLevel2, 2);
                    break;
                #endregion

                #region LEVEL 3
                // Level 3 fills Loaders[7] and Loaders[8].
                case 3:
                    this.InitLoadersLevel03();
                    this.Levels[3] = new OM3DLevel(OM3DLevels.InitLevel3, OM3DLevels.ResetLevel3, 3);
                    break;
                #endregion

                #region LEVEL 4
                // Level 4 fills Loaders[9] and Loaders[10].
                case 4:
                    this.InitLoadersLevel04();
                    this.Levels[4] = new OM3DLevel(OM3DLevels.InitLevel4, OM3DLevels.ResetLevel4, 4);
                    break;
                #endregion

                #region LEVEL 5
                // Level 5 fills only Loaders[11].
                case 5:
                    this.InitLoadersLevel05();
                    this.Levels[5] = new OM3DLevel(OM3DLevels.InitLevel5, OM3DLevels.ResetLevel5, 5);
                    break;
                #endregion

                #region LEVEL 6
                // Level 6 fills Loaders[13] and Loaders[14].
                case 6:
                    this.InitLoadersLevel06();
                    this.Levels[6] = new OM3DLevel(OM3DLevels.InitLevel6, OM3DLevels.ResetLevel6, 6);
                    break;
                #endregion

                #region LEVEL 7
                // Level 7 fills Loaders[15] and Loaders[16].
                case 7:
                    this.InitLoadersLevel07();
                    this.Levels[7] = new OM3DLevel(OM3DLevels.InitLevel7, OM3DLevels.ResetLevel7, 7);
                    break;
                #endregion

                #region LEVEL 8
                // Level 8 fills Loaders[17] and Loaders[18].
                case 8:
                    this.InitLoadersLevel08();
                    this.Levels[8] = new OM3DLevel(OM3DLevels.InitLevel8, OM3DLevels.ResetLevel8, 8);
                    break;
                #endregion

                #region LEVEL 9
                // Level 9 fills Loaders[19] and Loaders[20].
                case 9:
                    this.InitLoadersLevel09();
                    this.Levels[9] = new OM3DLevel(OM3DLevels.InitLevel9, OM3DLevels.ResetLevel9, 9);
                    break;
                #endregion

                #region LEVEL 10
                // Level 10 fills only Loaders[21] and the last Levels slot. NextLevel leaving this
                // level has no i + 1 slot and returns to Levels[0].
                case 10:
                    this.InitLoadersLevel10();
                    // Index 10 becomes the presence value whenever this level is entered through
                    // NextLevel or GoToLevel.
                    this.Levels[10] = new OM3DLevel(OM3DLevels.InitLevel10, OM3DLevels.ResetLevel10, 10);
                    break;
                #endregion
            }
        }

        #endregion

        #region GAMESTATE-RELATED METHODS
        /// <summary>
        /// Loads the next level by initializing it 
        /// </summary>
        public override void NextLevel()
        {
            // Remove the Main Character from the PhysicsObjectsList before the next level is loaded
            // and every other physics object from the previous level is removed
            this.CurrentLevel.PhysicsObjectsList.Remove(this.mainCharacter);

            // Clear all the ParticleSystem from the GraphicsEngine
            GameEngine.GraphicsEngine.ParticleSystems.Clear();

            // Clear all the game objects that still remain existing from the previous game level
            GameEngine.PhysicsEngine.PhysicsObjectsList.Clear();

            // Initialize the game objects of the main character
            mainCharacter.ResetForNextLevel();

            // Find out the index of the level that is currently played
            for (int i = 0; i < Levels.Length; i++)
            {
                // The search compares references, so it finds the slot that holds the very object
                // in CurrentLevel. If no slot matches, neither branch runs and CurrentLevel stays
                // as it was, yet the lives and reset steps after the loop still run.
                if (CurrentLevel != Levels[i])
                    continue;

                // Guide.IsTrialMode comes from XNA GamerServices. The trial branch never calls
                // LoadLevel and saves no high score.
                if (Microsoft.Xna.Framework.GamerServices.Guide.IsTrialMode)
                {
                    // In trial mode, only the first two levels can be played
                    if (i == 1)
                    {
                        // Store the reached level
                        IxveRix.GameSystem.GameEngine.HighScoresEngine.LevelReached = 2;
                        // Worked cases: from level 1 (i = 1) the player goes to Levels[2] with
                        // LevelReached set to 2. From the main menu (i = 0) or from level 2, the
                        // else branch sends the player to Levels[0].
                        CurrentLevel = Levels[2];
                    }
                    else
                    {
                        // Redirect to the Main Menu
                        CurrentLevel = Levels[0];
                    }
                    // Leave the loop
                    break;
                }
                else
                {
                    // Save the highscore of the local player if a level other than the main menu had been played
                    if (i >= 1)
                    {
                        // The high score is saved while CurrentLevel is still the level just
                        // finished (i >= 1), before the assignment further down changes it.
                        // Leaving the main menu (i = 0) saves nothing and goes to Levels[1].
                        IxveRix.GameSystem.GameEngine.HighScoresEngine.SaveHighScore();

                        // Store the next level as the reached one
                        if (i + 1 < Levels.Length)
                        {
                            // Worked case: finishing level 4 (i = 4) sets LevelReached to 5, calls
                            // LoadLevel(5) if Levels[5] is null, and makes Levels[5] current. For
                            // i = 10, 11 is not below Levels.Length, so LevelReached is left alone
                            // and the else branch returns to the main menu.
                            IxveRix.GameSystem.GameEngine.HighScoresEngine.LevelReached = i + 1;
                        }
                    }

                    // Go on to the next level of the game
                    if (i + 1 < Levels.Length)
                    {
                        // Initialize the next level if not done yet!
                        if (Levels[i + 1] == null)
                            LoadLevel(i + 1);

                        // Set the new current Level
                        CurrentLevel = Levels[i + 1];
                    }
                    else
                    {
                        // Redirect to the Main Menu
                        CurrentLevel = Levels[0];
                    }
                    // Leave the loop
                    break;
                }
            }

            // Reset the Main Character lives
            mainCharacter.Lives = 3;

            // Reset the Current Level
            CurrentLevel.ResetForNextLevel();

            // Reset the Level State
            CurrentLevel.ResetLevel(CurrentLevel);

            // Update the presence of the signed in gamer
            Microsoft.Xna.Framework.GamerServices.Gamer.SignedInGamers[GameEngine.PlayerIndex].Presence.PresenceMode = Microsoft.Xna.Framework.GamerServices.GamerPresenceMode.Level;
            // The presence mode is set to Level even when the loop redirected to the main menu, in
            // which case the value is the menu's Index. GoToLevel only updates presence for
            // indices above 0.
            Microsoft.Xna.Framework.GamerServices.Gamer.SignedInGamers[GameEngine.PlayerIndex].Presence.PresenceValue = CurrentLevel.Index;

            // Resume the game timer
            IxveRix.GameSystem.GameEngine.GameTimer.Resume();
        }

        /// <summary>
        /// Loads the previous level by initializing it 
        /// </summary>
        public override void PreviousLevel()
        {
        }

        /// <summary>
        /// Restarts the current level from the beginning
        /// </summary>
        public override void RestartLevel()
        {
            // Remove the Player from the PhysicsObjectsList before the next level is loaded
            // and every other physics object from the previous level is removed
            this.CurrentLevel.PhysicsObjectsList.Remove(this.mainCharacter);

            // Clear all the game objects that still remain existing from the previous game level
            IxveRix.GameSystem.GameEngine.PhysicsEngine.PhysicsObjectsList.Clear();
            // Clear all the ParticleSystem from the GraphicsEngine
            IxveRix.GameSystem.GameEngine.GraphicsEngine.ParticleSystems.Clear();
       
            // Initialize the game objects of the player
            mainCharacter.ResetForNextLevel();

            // Reset the Player lives
            mainCharacter.Lives = 3;

            // Reset the Current Level
            CurrentLevel.ResetForNextLevel();

            // Re-Reset the Level State
            CurrentLevel.ResetLevel(CurrentLevel);

            // Resume the game timer
            IxveRix.GameSystem.GameEngine.GameTimer.Resume();
        }

        /// <summary>
        /// Redirects the player to the wanted level
        /// </summary>
        /// <param name="levelIdx">Index of the wanted level</param>
        public override void GoToLevel(int levelIdx)
        {
            // Check the wanted level is the current one
            if (CurrentLevel == Levels[levelIdx])
            {
                // Simply restart the current level
                RestartLevel();
                // Going to the current level just restarts it, so none of the steps below run.
                // Note also that the path below does not set mainCharacter.Lives, while NextLevel
                // and RestartLevel set it to 3. levelIdx must be within 0 to 10, or the comparison
                // above throws IndexOutOfRangeException.
                return;
            }

            // Load the level if not already done yet! (before the clearing below, which then drops what loading registered)
            if (Levels[levelIdx] == null)
                LoadLevel(levelIdx);

            // Remove the Player from the PhysicsObjectsList before the next level is loaded
            // and every other physics object from the previous level is removed
            CurrentLevel.PhysicsObjectsList.Remove(this.mainCharacter);

            // Clear all the ParticleSystem from the GraphicsEngine
            IxveRix.GameSystem.GameEngine.GraphicsEngine.ParticleSystems.Clear();
             // Clear all the game objects that still remain existing from the previous game level
            IxveRix.GameSystem.GameEngine.PhysicsEngine.PhysicsObjectsList.Clear();
            // Initialize the game objects of the player
            mainCharacter.ResetForNextLevel();

            // Resume the game timer
            IxveRix.GameSystem.GameEngine.GameTimer.Resume();

            // Assigned the new level
            CurrentLevel = Levels[levelIdx];

            // Reset the Next Level
            CurrentLevel.ResetForNextLevel();

            // Reset the Level State
            CurrentLevel.ResetLevel(CurrentLevel);

            // Update the presence of the signed in gamer
            if (levelIdx > 0)
            {
                // Only reached when levelIdx is above 0. Going to the main menu leaves the
                // signed-in gamer's last presence in place.
                Microsoft.Xna.Framework.GamerServices.Gamer.SignedInGamers[GameEngine.PlayerIndex].Presence.PresenceMode = Microsoft.Xna.Framework.GamerServices.GamerPresenceMode.Level;
                // Index is the third constructor argument of the level, which equals its Levels
                // slot for every level built in this class.
                Microsoft.Xna.Framework.GamerServices.Gamer.SignedInGamers[GameEngine.PlayerIndex].Presence.PresenceValue = CurrentLevel.Index;
            }
        }

        /// <summary>
        /// Hides the intro screen (i.e. the credits) of the game
        /// </summary>
        public override void HideIntroScreen()
        {
            // Switches off the first opaque element of the main-menu HUD. This needs InitLevels to
            // have created hudMainMenu, and that HUD to have at least one opaque element.
            hudMainMenu.ElementsOpaque[0].Active = false;
        } 
        #endregion

        #region GAME-RELATED METHODS
        /// <summary>
        /// Method that toggles between beginner and expert difficulty
        /// </summary>
        public void ToggleGameDifficulty()
        {
            // This needs mainCharacter from InitLevels, since the player's difficulty is written
            // below. Only an Index of exactly 0 counts as the beginner preset here.
            if (CurrentDifficulty.Index == 0)
            {
                // Beginner switches to advanced. The new preset's Index, 1 as built in the
                // constructor, then becomes the high-score EntriesIndex.
                CurrentDifficulty = AdvancedDifficulty;
            }
            else
            {
                // Any Index other than 0 switches back to beginner, so repeated calls alternate
                // between the two presets.
                CurrentDifficulty = BeginnerDifficulty;
            }

            // Apply the new difficulty to the player, since it affects the speed
            mainCharacter.Difficulty = CurrentDifficulty;
            // Set the scoreboard index to the difficulty index
            GameEngine.HighScoresEngine.EntriesIndex = CurrentDifficulty.Index;
        }
        #endregion
    }
}
