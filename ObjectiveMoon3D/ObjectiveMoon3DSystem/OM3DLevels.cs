namespace GameEngine3D.ObjectiveMoon3DSystem
{
    using System;
    using System.Collections.Generic;
    using GameEngine3D.ObjectiveMoon3DSystem.Characters;
    using GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies;
    using GameEngine3D.ObjectiveMoon3DSystem.Characters.Items;
    using IxveRix;
    using IxveRix.GameHelpers;
    using IxveRix.GameSystem;
    using IxveRix.Graphics;
    using ModelEffect = IxveRix.Graphics.Shaders.ModelEffect;
    using IxveRix.Input;
    using IxveRix.Physics;

    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;

    /// <summary>Class used to store all content related to the levels.</summary>
    public class OM3DLevels
    {
        #region Common Methods
        /// <summary>Method used to reset the common properties of a level in the OM3D game</summary>
        /// <param name="OMLevel">The level to be reseted</param>
        /// <param name="globalAmbientValue">The global ambient value</param>
        /// <param name="levelStartingTime">The level's initial time</param>
        /// <param name="playerStartPos">The player's initial position</param>
        /// <param name="cameraStartPos">The camera's initial position</param>
        private static void ResetCommonProperties(OM3DLevel OMLevel, float globalAmbientValue, float levelStartingTime, Vector3 playerStartPos, Vector3 cameraStartPos)
        {
            EffectGlobals.colorGlobalAmbient.X = EffectGlobals.colorGlobalAmbient.Y = EffectGlobals.colorGlobalAmbient.Z = globalAmbientValue;
            GameEngine.GameTimer.CurrentTime = OMLevel.StartingTime = levelStartingTime * ((ObjectiveMoon3D)GameEngine.thisGame).CurrentDifficulty.TimeFactor;
            OMLevel.mainCharacter = ((ObjectiveMoon3D)GameEngine.thisGame).mainCharacter;
            OMLevel.Hud = ((ObjectiveMoon3D)GameEngine.thisGame).hud;

            Vector3 newPosition = playerStartPos;
            if (GameEngine.ObjectToBePlaced != null)
            {
                newPosition = GameEngine.ObjectToBePlaced.Position + BodyCoordinates.AxisX * 100;
            }
            OMLevel.mainCharacter.Reset(ref newPosition, ref OMLevel.mainCharacter.InitialRotation, ref OMLevel.mainCharacter.InitialScales);
            OMLevel.mainCharacter.RigidBody.Reset(ref OMLevel.mainCharacter.position, ref OMLevel.mainCharacter.RigidBody.InitialVelocity, ref OMLevel.mainCharacter.RigidBody.InitialAngularVelocity);
            OMLevel.mainCharacter.Invulnerability = 0;

            OMLevel.Cameras[0].Position = cameraStartPos;
            ((OM3DCamera)OMLevel.Cameras[0]).SetObjectToFollow(OMLevel.mainCharacter);
            ((OM3DCamera)OMLevel.Cameras[0]).ActivateEarthQuakeEffect(false);

            // Restart all the physics objects
            for (int i = 0; i < OMLevel.PhysicsObjectsList.Count; i++)
            {
                OMLevel.PhysicsObjectsList[i].Reset();
                OMLevel.PhysicsObjectsList[i].ResetForNextLevel();
                GameEngine.PhysicsEngine.PhysicsObjectsList.Add(OMLevel.PhysicsObjectsList[i]);
            }

            // Add to the level's list and to the physics' list, the main character
            OMLevel.PhysicsObjectsList.Add(OMLevel.mainCharacter);
            GameEngine.PhysicsEngine.PhysicsObjectsList.Add(OMLevel.mainCharacter);

            GameEngine.PhysicsEngine.RemoveExternalForce(1);
        }
        #endregion // Common Methods

        #region MainMenu
        internal static void InitMainMenu(Level level)
        {
            OM3DLevel mainMenuLevel = (OM3DLevel)level;

            mainMenuLevel.Cameras = new Camera[1];
            mainMenuLevel.Cameras[0] = new OM3DCamera(true,
                new Vector3(0, 0, 760), // position
                new Vector3(0, 0, 0), // target
                45f,
                GameEngine.GraphicsDevice.Viewport,
                0, 0, GameEngine.GraphicsDevice.Viewport.Width, GameEngine.GraphicsDevice.Viewport.Height, // scissor rectangle
                1, // near plane distance
                10000, // far plane distance
                5,
                1);

            mainMenuLevel.ActiveCamera = level.Cameras[0];

            mainMenuLevel.areas = new Area[6];

            // Init the areas
            mainMenuLevel.areas[0] = new Area(
                "MainMenu_Main", // The Area Name
                0, // The Area Type Index
                0, // The Current Area Index
                new Vector3(0, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                MainMenuAreas.Init_MainMenu_Main);

            mainMenuLevel.areas[0].Children = new GameObject[1];
            mainMenuLevel.areas[0].Children[0] = new GameObject(
                "Title",
                1,
                9,
                new Vector3(0, 108, 0),
                Vector3.Zero,
                new Vector3(0.43f, 0.43f, 0.43f),
                mainMenuLevel.areas[0].scales,
                false);

            mainMenuLevel.areas[1] = new Area(
                "MainMenu_Instructions", // The Area Name
                0, // The Area Type Index
                1, // The Current Area Index
                new Vector3(800, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                MainMenuAreas.Init_MainMenu_Instructions);

            mainMenuLevel.areas[1].Children = new GameObject[2];
            mainMenuLevel.areas[1].Children[0] = new GameObject(
                "InstructionsBackground",
                0,
                3,
                Vector3.Zero,
                Vector3.Zero,
                Vector3.One,
                mainMenuLevel.areas[1].scales,
                false);
            mainMenuLevel.areas[1].Children[1] = new GameObject(
                "ControllerButtons",
                0,
                4,
                Vector3.Zero,
                Vector3.Zero,
                Vector3.One,
                mainMenuLevel.areas[1].scales,
                false);

            mainMenuLevel.areas[2] = new Area(
                "MainMenu_Credits", // The Area Name
                0, // The Area Type Index
                2, // The Current Area Index
                new Vector3(-800, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                MainMenuAreas.Init_MainMenu_Credits);

            mainMenuLevel.areas[2].Children = new GameObject[1];
            mainMenuLevel.areas[2].Children[0] = new GameObject(
                "Alex Sample",
                0,
                9,
                Vector3.Zero,
                Vector3.Zero,
                Vector3.One,
                mainMenuLevel.areas[2].scales,
                false);

            mainMenuLevel.areas[3] = new Area(
                "More Info", // The Area Name
                0, // The Area Type Index
                5, // The Current Area Index
                new Vector3(1600, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                MainMenuAreas.Init_MainMenu_MoreInfo);

            mainMenuLevel.areas[3].Children = new GameObject[1];
            mainMenuLevel.areas[3].Children[0] = new GameObject(
                "MoreInfoBackground",
                0,
                6,
                Vector3.Zero,
                Vector3.Zero,
                Vector3.One,
                mainMenuLevel.areas[3].scales,
                false);

            mainMenuLevel.areas[4] = new Area(
                "Settings", // The Area Name
                0, // The Area Type Index
                5, // The Current Area Index
                new Vector3(0, -628, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                MainMenuAreas.Init_MainMenu_Settings);

            mainMenuLevel.areas[4].Children = new GameObject[3];
            mainMenuLevel.areas[4].Children[0] = new GameObject(
                "SettingsBackground",
                0,
                7,
                Vector3.Zero,
                Vector3.Zero,
                Vector3.One,
                mainMenuLevel.areas[4].scales,
                false);
            mainMenuLevel.areas[4].Children[1] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(800, 0, 0),
                Vector3.Zero,
                Vector3.One,
                mainMenuLevel.areas[4].scales,
                false);
            mainMenuLevel.areas[4].Children[2] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(-800, 0, 0),
                Vector3.Zero,
                Vector3.One,
                mainMenuLevel.areas[4].scales,
                false);

            mainMenuLevel.areas[5] = new Area(
                "Level Picker", // The Area Name
                0, // The Area Type Index
                5, // The Current Area Index
                new Vector3(0, 628, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                MainMenuAreas.Init_MainMenu_LevelPicker);

            mainMenuLevel.areas[5].Children = new GameObject[3];
            mainMenuLevel.areas[5].Children[0] = new GameObject(
                "LevelPickerBackground",
                0,
                8,
                Vector3.Zero,
                Vector3.Zero,
                Vector3.One,
                mainMenuLevel.areas[5].scales,
                false);
            mainMenuLevel.areas[5].Children[1] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(800, 0, 0),
                Vector3.Zero,
                Vector3.One,
                mainMenuLevel.areas[5].scales,
                false);
            mainMenuLevel.areas[5].Children[2] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(-800, 0, 0),
                Vector3.Zero,
                Vector3.One,
                mainMenuLevel.areas[5].scales,
                false);

            mainMenuLevel.currentArea = mainMenuLevel.areas[0];

            mainMenuLevel.PhysicsObjectsList = new List<PhysicsObject>(5);
            mainMenuLevel.ObjectsList = new List<GameObject>(5);
        }

        internal static void ResetMainMenu(Level level)
        {
            GameEngine.SoundEngine.ChangeGameMusic(GameEngine.PlayListMainMenu);

            EffectGlobals.colorGlobalAmbient.X = EffectGlobals.colorGlobalAmbient.Y = EffectGlobals.colorGlobalAmbient.Z = 0.3f;

            GameEngine.GraphicsEngine.Lights[1].Position = new Vector3(0, 0, 100);
            GameEngine.GraphicsEngine.Lights[1].AttenuationFactor = 0.025f;

            OM3DLevel mainMenuLevel = (OM3DLevel)level;

            GameEngine.GameTimer.CurrentTime = 100f;
            GameEngine.GameTimer.Pause();

            // Initialize Common Elements
            mainMenuLevel.mainCharacter = ((ObjectiveMoon3D)GameEngine.thisGame).mainCharacter;
            mainMenuLevel.mainCharacter.Invulnerability = 0;
            mainMenuLevel.Hud = ((ObjectiveMoon3D)GameEngine.thisGame).hudMainMenu;

            Vector3 initialPosition = new Vector3(560, -240, 0);

            Vector3 initialVelocityPerSecond = Vector3.Zero;
            mainMenuLevel.mainCharacter.Reset(ref initialPosition, ref mainMenuLevel.mainCharacter.InitialRotation, ref mainMenuLevel.mainCharacter.InitialScales);
            mainMenuLevel.mainCharacter.RigidBody.Reset(ref mainMenuLevel.mainCharacter.position, ref initialVelocityPerSecond, ref mainMenuLevel.mainCharacter.RigidBody.InitialAngularVelocity);

            // Reset the shadows
            GameEngine.Loaders[23][0].EffectType = ModelEffect.ModelEffectType.Shadows_Projective;

            // Reset the physics engine and the physic objects in the level
            for (int i = 0; i < mainMenuLevel.PhysicsObjectsList.Count; i++)
            {
                mainMenuLevel.PhysicsObjectsList[i].Reset();
                mainMenuLevel.PhysicsObjectsList[i].ResetForNextLevel();
                GameEngine.PhysicsEngine.PhysicsObjectsList.Add(mainMenuLevel.PhysicsObjectsList[i]);
            }

            mainMenuLevel.PhysicsObjectsList.Add(mainMenuLevel.mainCharacter);
            GameEngine.PhysicsEngine.PhysicsObjectsList.Add(mainMenuLevel.mainCharacter);

            GameEngine.PhysicsEngine.RemoveExternalForce(1);

            ((OM3DCamera)mainMenuLevel.Cameras[0]).ActivateEarthQuakeEffect(false);
        }
        #endregion // MainMenu

        #region Level1
        internal static void InitLevel1(Level level)
        {
            OM3DLevel level1 = (OM3DLevel)level;

            level1.Cameras = new Camera[1];
            level1.Cameras[0] = new OM3DCamera(true,
            new Vector3(0, 130, 660), // position
            new Vector3(0, 0, 0), // target
            45f,
            GameEngine.GraphicsDevice.Viewport,
            0, 0, GameEngine.GraphicsDevice.Viewport.Width, GameEngine.GraphicsDevice.Viewport.Height, // scissor rectangle
            1, // near plane distance
            10000, // far plane distance
            5,
            1);

            level1.ActiveCamera = level.Cameras[0];

            // Init the areas
            level1.areas = new Area[13];

            level1.areas[0] = new Area(
                "Level01_A00", // The Area Name
                3, // The Area Type Index
                0, // The Current Area Index
                new Vector3(-800, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level1Areas.Init_Area0);

            level1.areas[0].Children = new GameObject[1];
            level1.areas[0].Children[0] = new GameObject(
                "Level01_A00_Elements",
                4,
                0,
                Vector3.Zero,
                Vector3.Zero,
                Vector3.One,
                level1.areas[0].scales,
                false);

            level1.areas[1] = new Area(
                "Level01_A01", // The Area Name
                3, // The Area Type Index
                1, // The Current Area Index
                new Vector3(0, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level1Areas.Init_Area1);

            level1.areas[2] = new Area(
                "Level01_A02", // The Area Name
                3, // The Area Type Index
                2, // The Current Area Index
                new Vector3(800, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level1Areas.Init_Area2);

            level1.areas[3] = new Area(
                "Level01_A03", // The Area Name
                3, // The Area Type Index
                3, // The Current Area Index
                new Vector3(1600, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level1Areas.Init_Area3);

            level1.areas[4] = new Area(
                "Level01_A04", // The Area Name
                3, // The Area Type Index
                4, // The Current Area Index
                new Vector3(2400, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level1Areas.Init_Area4);

            level1.areas[5] = new Area(
                "Level01_A05", // The Area Name
                3, // The Area Type Index
                5, // The Current Area Index
                new Vector3(2400, -628, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level1Areas.Init_Area5);

            level1.areas[6] = new Area(
                "Level01_A06", // The Area Name
                3, // The Area Type Index
                6, // The Current Area Index
                new Vector3(2400, -1256, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level1Areas.Init_Area6);

            level1.areas[7] = new Area(
                "Level01_A0607", // The Area Name
                3, // The Area Type Index
                7, // The Current Area Index
                new Vector3(3200, -1256, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level1Areas.Init_Area67);

            level1.areas[7].Children = new GameObject[1];
            level1.areas[7].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(0, 628, 0),
                Vector3.Zero,
                Vector3.One,
                level1.areas[7].scales,
                false);

            level1.areas[8] = new Area(
                "Level01_A07", // The Area Name
                3, // The Area Type Index
                8, // The Current Area Index
                new Vector3(4000, -1256, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level1Areas.Init_Area7);

            level1.areas[9] = new Area(
                "Level01_A08", // The Area Name
                3, // The Area Type Index
                9, // The Current Area Index
                new Vector3(4000, -628, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level1Areas.Init_Area8);

            level1.areas[10] = new Area(
                "Level01_A09", // The Area Name
                3, // The Area Type Index
                10, // The Current Area Index
                new Vector3(4000, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level1Areas.Init_Area9);

            level1.areas[11] = new Area(
                "Level01_A10", // The Area Name
                3, // The Area Type Index
                11, // The Current Area Index
                new Vector3(4000, 628, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level1Areas.Init_Area10);

            level1.areas[12] = new Area(
                "Level01_A11", // The Area Name
                3, // The Area Type Index
                12, // The Current Area Index
                new Vector3(4000, 1256, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level1Areas.Init_Area11);

            level1.currentArea = level1.areas[1];

            level1.PhysicsObjectsList = new List<PhysicsObject>(5);
            level1.ObjectsList = new List<GameObject>(5);
        }

        internal static void ResetLevel1(Level level)
        {
            GameEngine.SoundEngine.ChangeGameMusic(GameEngine.PlayListLevels);

            GameEngine.GraphicsEngine.Lights[0].Position = new Vector3(-1, 20, 0);
            GameEngine.GraphicsEngine.Lights[0].Direction = new Vector3(0, 1, 0);
            GameEngine.GraphicsEngine.Lights[0].Theta = 10.0f;
            GameEngine.GraphicsEngine.Lights[0].Phi = 40.0f;

            GameEngine.GraphicsEngine.Lights[1].Diffuse = new Vector4(0.5f, 0.2f, 0.1f, 1.0f);
            GameEngine.GraphicsEngine.Lights[1].Specular = new Vector4(0.6f, 0.6f, 0.6f, 1.0f);
            GameEngine.GraphicsEngine.Lights[1].AttenuationFactor = 0.04f;

            OM3DLevel level1 = (OM3DLevel)level;
            ResetCommonProperties(level1,
                0.2f, // The global ambient value
                360, // The level's starting time
                new Vector3(-200, -100, 0),// The character's initial position
                new Vector3(-200, -100, 760)); // initial camera position
        }
        #endregion // Level1

        #region Level2
        internal static void InitLevel2(Level level)
        {
            OM3DLevel level2 = (OM3DLevel)level;

            level2.Cameras = new Camera[1];
            level2.Cameras[0] = new OM3DCamera(true,
            new Vector3(0, 130, 660), // position
            new Vector3(0, 0, 0), // target
            45f,
            GameEngine.GraphicsDevice.Viewport,
            0, 0, GameEngine.GraphicsDevice.Viewport.Width, GameEngine.GraphicsDevice.Viewport.Height, // scissor rectangle
            1, // near plane distance
            10000, // far plane distance
            3,
            1);

            level2.ActiveCamera = level.Cameras[0];

            // Init the areas
            level2.areas = new Area[13];

            level2.areas[0] = new Area(
                "Level02_A00", // The Area Name
                5, // The Area Type Index
                0, // The Current Area Index
                new Vector3(0, -628, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level2Areas.Init_Area0);

            level2.areas[1] = new Area(
                "Level02_A01", // The Area Name
                5, // The Area Type Index
                1, // The Current Area Index
                new Vector3(0, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level2Areas.Init_Area1);

            level2.areas[1].Children = new GameObject[1];
            level2.areas[1].Children[0] = new GameObject(
                "Level02_A01_Elements",
                6,
                0,
                Vector3.Zero,
                Vector3.Zero,
                Vector3.One,
                level2.areas[1].scales,
                false);

            level2.areas[2] = new Area(
                "Level02_A02", // The Area Name
                5, // The Area Type Index
                2, // The Current Area Index
                new Vector3(0, 628, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level2Areas.Init_Area2);

            level2.areas[3] = new Area(
                "Level02_A03", // The Area Name
                5, // The Area Type Index
                3, // The Current Area Index
                new Vector3(0, 1256, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level2Areas.Init_Area3);

            level2.areas[3].Children = new GameObject[2];
            level2.areas[3].Children[0] = new GameObject(
                "Level02_A03_Elements00",
                6,
                1,
                Vector3.Zero,
                Vector3.Zero,
                Vector3.One,
                level2.areas[3].scales,
                false);
            level2.areas[3].Children[1] = new GameObject(
                "Level02_A03_Elements01",
                6,
                2,
                Vector3.Zero,
                Vector3.Zero,
                Vector3.One,
                level2.areas[3].scales,
                false);


            level2.areas[4] = new Area(
                "Level02_A04", // The Area Name
                5, // The Area Type Index
                4, // The Current Area Index
                new Vector3(-800, 1256, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level2Areas.Init_Area4);

            level2.areas[4].Children = new GameObject[2];
            level2.areas[4].Children[0] = new GameObject(
                "Level02_A04_Elements",
                6,
                3,
                Vector3.Zero,
                Vector3.Zero,
                Vector3.One,
                level2.areas[4].scales,
                false);
            level2.areas[4].Children[1] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(0, -628, 0),
                Vector3.Zero,
                Vector3.One,
                level2.areas[4].scales,
                false);

            level2.areas[5] = new Area(
                "Level02_A05", // The Area Name
                5, // The Area Type Index
                5, // The Current Area Index
                new Vector3(-1600, 1256, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level2Areas.Init_Area5);

            level2.areas[5].Children = new GameObject[1];
            level2.areas[5].Children[0] = new GameObject(
                "Level02_A05_Elements",
                6,
                5,
                Vector3.Zero,
                Vector3.Zero,
                Vector3.One,
                level2.areas[5].scales,
                false);

            level2.areas[6] = new Area(
                "Level02_A06", // The Area Name
                5, // The Area Type Index
                6, // The Current Area Index
                new Vector3(800, 1256, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level2Areas.Init_Area6);

            level2.areas[6].Children = new GameObject[2];
            level2.areas[6].Children[0] = new GameObject(
                "Level02_A06_Elements",
                6,
                6,
                Vector3.Zero,
                Vector3.Zero,
                Vector3.One,
                level2.areas[6].scales,
                false);
            level2.areas[6].Children[1] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(0, -628, 0),
                Vector3.Zero,
                Vector3.One,
                level2.areas[6].scales,
                false);

            level2.areas[7] = new Area(
                "Level02_A07", // The Area Name
                5, // The Area Type Index
                7, // The Current Area Index
                new Vector3(1600, 1256, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level2Areas.Init_Area7);

            level2.areas[7].Children = new GameObject[1];
            level2.areas[7].Children[0] = new GameObject(
                "Level02_A07_Elements",
                6,
                7,
                Vector3.Zero,
                Vector3.Zero,
                Vector3.One,
                level2.areas[7].scales,
                false);

            level2.areas[8] = new Area(
                "Level02_A08", // The Area Name
                5, // The Area Type Index
                8, // The Current Area Index
                new Vector3(1600, 628, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level2Areas.Init_Area8);

            level2.areas[8].Children = new GameObject[1];
            level2.areas[8].Children[0] = new GameObject(
                "Level02_A08_Elements",
                6,
                8,
                Vector3.Zero,
                Vector3.Zero,
                Vector3.One,
                level2.areas[8].scales,
                false);

            level2.areas[9] = new Area(
                "Level02_A09", // The Area Name
                5, // The Area Type Index
                9, // The Current Area Index
                new Vector3(1600, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level2Areas.Init_Area9);

            level2.areas[9].Children = new GameObject[1];
            level2.areas[9].Children[0] = new GameObject(
                "Level02_A09_Elements",
                6,
                9,
                Vector3.Zero,
                Vector3.Zero,
                Vector3.One,
                level2.areas[9].scales,
                false);

            level2.areas[10] = new Area(
                "Level02_A10", // The Area Name
                5, // The Area Type Index
                10, // The Current Area Index
                new Vector3(1600, -628, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level2Areas.Init_Area10);

            level2.areas[10].Children = new GameObject[1];
            level2.areas[10].Children[0] = new GameObject(
                "Level02_A10_Elements",
                6,
                10,
                Vector3.Zero,
                Vector3.Zero,
                Vector3.One,
                level2.areas[10].scales,
                false);

            level2.areas[11] = new Area(
                "Level02_A11", // The Area Name
                5, // The Area Type Index
                11, // The Current Area Index
                new Vector3(1600, -1256, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level2Areas.Init_Area11);

            level2.areas[11].Children = new GameObject[1];
            level2.areas[11].Children[0] = new GameObject(
                "Level02_A11_Elements",
                6,
                11,
                Vector3.Zero,
                Vector3.Zero,
                Vector3.One,
                level2.areas[11].scales,
                false);

            level2.areas[12] = new Area(
                "Level02_A12", // The Area Name
                5, // The Area Type Index
                12, // The Current Area Index
                new Vector3(2400, 628, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level2Areas.Init_Area12);

            level2.areas[12].Children = new GameObject[3];
            level2.areas[12].Children[0] = new GameObject(
                "Level02_A12_Elements",
                6,
                12,
                Vector3.Zero,
                Vector3.Zero,
                Vector3.One,
                level2.areas[12].scales,
                false);
            level2.areas[12].Children[1] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(0, -628, 0),
                Vector3.Zero,
                Vector3.One,
                level2.areas[12].scales,
                false);
            level2.areas[12].Children[2] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(0, 628, 0),
                Vector3.Zero,
                Vector3.One,
                level2.areas[12].scales,
                false);


            ((DoorSwitch)level2.areas[1].Items[0]).door = (DoorEnemy)level2.areas[1].Enemies[0];
            ((DoorSwitch)level2.areas[10].Items[0]).door = (DoorEnemy)level2.areas[10].Enemies[0];
            ((DoorSwitch)level2.areas[10].Items[1]).door = (DoorEnemy)level2.areas[10].Enemies[1];
            ((DoorSwitch)level2.areas[11].Items[0]).door = (DoorEnemy)level2.areas[8].Enemies[0];

            level2.currentArea = level2.areas[0];

            level2.PhysicsObjectsList = new List<PhysicsObject>(5);
            level2.ObjectsList = new List<GameObject>(5);
        }

        internal static void ResetLevel2(Level level)
        {
            GameEngine.SoundEngine.ChangeGameMusic(GameEngine.PlayListLevels);

            GameEngine.GraphicsEngine.Lights[0].Position = new Vector3(-1, 20, 0);
            GameEngine.GraphicsEngine.Lights[0].Direction = new Vector3(0, 1, 0);
            GameEngine.GraphicsEngine.Lights[0].Theta = 10.0f;
            GameEngine.GraphicsEngine.Lights[0].Phi = 40.0f;

            GameEngine.GraphicsEngine.Lights[1].Diffuse = new Vector4(0.5f, 0.2f, 0.1f, 1.0f);
            GameEngine.GraphicsEngine.Lights[1].Specular = new Vector4(0.6f, 0.6f, 0.6f, 1.0f);
            GameEngine.GraphicsEngine.Lights[1].AttenuationFactor = 0.05f;

            OM3DLevel level2 = (OM3DLevel)level;
            ResetCommonProperties(level2,
                0.15f, // The global ambient value
                180, // The level's starting time
                new Vector3(0, 0, 0),// The character's initial position
                new Vector3(0, 0, 760)); // initial camera position
        }
        #endregion // LEVEL2

        #region Level3
        internal static void InitLevel3(Level level)
        {
            OM3DLevel OMLevel = (OM3DLevel)level;

            OMLevel.Cameras = new Camera[1];
            OMLevel.Cameras[0] = new OM3DCamera(true,
            new Vector3(0, 130, 660), // position
            new Vector3(0, 0, 0), // target
            45f,
            GameEngine.GraphicsDevice.Viewport,
            0, 0, GameEngine.GraphicsDevice.Viewport.Width, GameEngine.GraphicsDevice.Viewport.Height, // scissor rectangle
            1, // near plane distance
            10000, // far plane distance
            3,
            1);

            OMLevel.ActiveCamera = level.Cameras[0];

            // Init the areas
            OMLevel.areas = new Area[14];

            OMLevel.areas[0] = new Area(
                "Level03_A00", // The Area Name
                7, // The Area Type Index
                0, // The Current Area Index
                new Vector3(-800, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level3Areas.Init_Area0);

            OMLevel.areas[0].Children = new GameObject[1];
            OMLevel.areas[0].Children[0] = new GameObject(
                "Level03_A00_Elements",
                8,
                0,
                Vector3.Zero,
                Vector3.Zero,
                Vector3.One,
                OMLevel.areas[0].scales,
                false);

            OMLevel.areas[1] = new Area(
                "Level03_A01", // The Area Name
                7, // The Area Type Index
                1, // The Current Area Index
                new Vector3(0, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level3Areas.Init_Area1);

            OMLevel.areas[1].Children = new GameObject[2];
            OMLevel.areas[1].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(0, 628, 0),
                Vector3.Zero,
                Vector3.One,
                OMLevel.areas[1].scales,
                false);
            OMLevel.areas[1].Children[1] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(0, -628, 0),
                Vector3.Zero,
                Vector3.One,
                OMLevel.areas[1].scales,
                false);

            OMLevel.areas[2] = new Area(
                "Level03_A02", // The Area Name
                7, // The Area Type Index
                2, // The Current Area Index
                new Vector3(800, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level3Areas.Init_Area2);

            OMLevel.areas[3] = new Area(
                "Level03_A03", // The Area Name
                7, // The Area Type Index
                3, // The Current Area Index
                new Vector3(800, 628, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level3Areas.Init_Area3);

            OMLevel.areas[4] = new Area(
                "Level03_A04", // The Area Name
                7, // The Area Type Index
                4, // The Current Area Index
                new Vector3(800, -628, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level3Areas.Init_Area4);

            OMLevel.areas[5] = new Area(
                "Level03_A05", // The Area Name
                7, // The Area Type Index
                5, // The Current Area Index
                new Vector3(1600, -628, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level3Areas.Init_Area5);

            OMLevel.areas[5].Children = new GameObject[1];
            OMLevel.areas[5].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(0, 628, 0),
                Vector3.Zero,
                Vector3.One,
                OMLevel.areas[5].scales,
                false);

            OMLevel.areas[6] = new Area(
                "Level03_A06", // The Area Name
                7, // The Area Type Index
                6, // The Current Area Index
                new Vector3(2400, -628, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level3Areas.Init_Area6);

            OMLevel.areas[7] = new Area(
                "Level03_A07", // The Area Name
                7, // The Area Type Index
                7, // The Current Area Index
                new Vector3(2400, -1256, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level3Areas.Init_Area7);

            OMLevel.areas[7].Children = new GameObject[1];
            OMLevel.areas[7].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(-800, 0, 0),
                Vector3.Zero,
                Vector3.One,
                OMLevel.areas[7].scales,
                false);

            OMLevel.areas[8] = new Area(
                "Level03_A08", // The Area Name
                7, // The Area Type Index
                8, // The Current Area Index
                new Vector3(2400, -1884, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level3Areas.Init_Area8);

            OMLevel.areas[9] = new Area(
                "Level03_A09", // The Area Name
                7, // The Area Type Index
                9, // The Current Area Index
                new Vector3(1600, -1884, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level3Areas.Init_Area9);

            OMLevel.areas[10] = new Area(
                "Level03_A10", // The Area Name
                7, // The Area Type Index
                10, // The Current Area Index
                new Vector3(800, -1884, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level3Areas.Init_Area10);

            OMLevel.areas[11] = new Area(
                "Level03_A11", // The Area Name
                7, // The Area Type Index
                11, // The Current Area Index
                new Vector3(0, -1884, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level3Areas.Init_Area11);

            OMLevel.areas[12] = new Area(
                "Level03_A12", // The Area Name
                7, // The Area Type Index
                12, // The Current Area Index
                new Vector3(-800, -1884, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level3Areas.Init_Area12);

            OMLevel.areas[13] = new Area(
                "Level03_A13", // The Area Name
                7, // The Area Type Index
                13, // The Current Area Index
                new Vector3(-1600, -1884, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level3Areas.Init_Area13);

            ((DoorSwitch)OMLevel.areas[5].Items[0]).door = (DoorEnemy)OMLevel.areas[5].Enemies[1];
            ((DoorSwitch)OMLevel.areas[5].Items[1]).door = (DoorEnemy)OMLevel.areas[5].Enemies[0];
            ((DoorSwitch)OMLevel.areas[8].Items[0]).door = (DoorEnemy)OMLevel.areas[9].Enemies[1];

            OMLevel.currentArea = OMLevel.areas[0];

            OMLevel.PhysicsObjectsList = new List<PhysicsObject>(5);
            OMLevel.ObjectsList = new List<GameObject>(5);
        }

        internal static void ResetLevel3(Level level)
        {
            GameEngine.SoundEngine.ChangeGameMusic(GameEngine.PlayListLevels);

            GameEngine.GraphicsEngine.Lights[0].Position = new Vector3(-1, 20, 0);
            GameEngine.GraphicsEngine.Lights[0].Direction = new Vector3(0, 1, 0);
            GameEngine.GraphicsEngine.Lights[0].Theta = 10.0f;
            GameEngine.GraphicsEngine.Lights[0].Phi = 40.0f;

            GameEngine.GraphicsEngine.Lights[1].Diffuse = new Vector4(0.5f, 0.2f, 0.1f, 1.0f);
            GameEngine.GraphicsEngine.Lights[1].Specular = new Vector4(0.6f, 0.6f, 0.6f, 1.0f);
            GameEngine.GraphicsEngine.Lights[1].AttenuationFactor = 0.05f;

            OM3DLevel OMLevel = (OM3DLevel)level;
            ResetCommonProperties(OMLevel,
                0.025f, // The global ambient value
                120, // The level's starting time
                new Vector3(-235, 145, 0),// The character's initial position
                new Vector3(0, 0, 760)); // initial camera position
        }
        #endregion // Level3

        #region Level4
        internal static void InitLevel4(Level level)
        {
            OM3DLevel level4 = (OM3DLevel)level;

            level4.Cameras = new Camera[1];
            level4.Cameras[0] = new OM3DCamera(true,
            new Vector3(0, 130, 660), // position
            new Vector3(0, 0, 0), // target
            45f,
            GameEngine.GraphicsDevice.Viewport,
            0, 0, GameEngine.GraphicsDevice.Viewport.Width, GameEngine.GraphicsDevice.Viewport.Height, // scissor rectangle
            1, // near plane distance
            10000, // far plane distance
            3,
            1);

            level4.ActiveCamera = level.Cameras[0];

            // Init the areas
            level4.areas = new Area[13];

            level4.areas[0] = new Area(
                "Level04_A00", // The Area Name
                9, // The Area Type Index
                0, // The Current Area Index
                new Vector3(800, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level4Areas.Init_Area0);

            level4.areas[0].Children = new GameObject[1];
            level4.areas[0].Children[0] = new GameObject(
                "Level04_A00_Elements",
                10,
                0,
                Vector3.Zero,
                Vector3.Zero,
                Vector3.One,
                level4.areas[0].scales,
                false);

            level4.areas[1] = new Area(
                "Level04_A01", // The Area Name
                9, // The Area Type Index
                1, // The Current Area Index
                new Vector3(0, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level4Areas.Init_Area1);

            level4.areas[1].Children = new GameObject[1];
            level4.areas[1].Children[0] = new GameObject(
                "Level04_A01_Elements",
                10,
                1,
                Vector3.Zero,
                Vector3.Zero,
                Vector3.One,
                level4.areas[1].scales,
                false);

            level4.areas[2] = new Area(
                "Level04_A02", // The Area Name
                9, // The Area Type Index
                2, // The Current Area Index
                new Vector3(-800, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level4Areas.Init_Area2);

            level4.areas[2].Children = new GameObject[1];
            level4.areas[2].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(0, -628, 0),
                Vector3.Zero,
                Vector3.One,
                level4.areas[2].scales,
                false);

            level4.areas[3] = new Area(
                "Level04_A03", // The Area Name
                9, // The Area Type Index
                3, // The Current Area Index
                new Vector3(-1600, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level4Areas.Init_Area3);

            level4.areas[4] = new Area(
                "Level04_A04", // The Area Name
                9, // The Area Type Index
                4, // The Current Area Index
                new Vector3(-1600, -628, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level4Areas.Init_Area4);

            level4.areas[4].Children = new GameObject[1];
            level4.areas[4].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(-800, 0, 0),
                Vector3.Zero,
                Vector3.One,
                level4.areas[4].scales,
                false);

            level4.areas[5] = new Area(
                "Level04_A05", // The Area Name
                9, // The Area Type Index
                5, // The Current Area Index
                new Vector3(-1600, -1256, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level4Areas.Init_Area5);

            level4.areas[6] = new Area(
                "Level04_A06", // The Area Name
                9, // The Area Type Index
                6, // The Current Area Index
                new Vector3(-2400, -1256, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level4Areas.Init_Area6);

            level4.areas[7] = new Area(
                "Level04_A07", // The Area Name
                9, // The Area Type Index
                7, // The Current Area Index
                new Vector3(-3200, -1256, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level4Areas.Init_Area7);

            level4.areas[8] = new Area(
                "Level04_A08", // The Area Name
                9, // The Area Type Index
                8, // The Current Area Index
                new Vector3(-3200, -1884, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level4Areas.Init_Area8);

            level4.areas[8].Children = new GameObject[1];
            level4.areas[8].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(800, 0, 0),
                Vector3.Zero,
                Vector3.One,
                level4.areas[8].scales,
                false);

            level4.areas[9] = new Area(
                "Level04_A09", // The Area Name
                9, // The Area Type Index
                9, // The Current Area Index
                new Vector3(-3200, -2512, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level4Areas.Init_Area9);

            level4.areas[10] = new Area(
                "Level04_A10", // The Area Name
                9, // The Area Type Index
                10, // The Current Area Index
                new Vector3(-2400, -2512, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level4Areas.Init_Area10);

            level4.areas[11] = new Area(
                "Level04_A11", // The Area Name
                9, // The Area Type Index
                11, // The Current Area Index
                new Vector3(-1600, -2512, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level4Areas.Init_Area11);

            level4.areas[12] = new Area(
                "Level04_A12", // The Area Name
                9, // The Area Type Index
                12, // The Current Area Index
                new Vector3(-800, -2512, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level4Areas.Init_Area12);

            ((DoorSwitch)level4.areas[2].Items[0]).door = (DoorEnemy)level4.areas[2].Enemies[0];
            ((DoorSwitch)level4.areas[10].Items[0]).door = (DoorEnemy)level4.areas[9].Enemies[2];
            ((DoorSwitch)level4.areas[11].Items[0]).door = (DoorEnemy)level4.areas[12].Enemies[0];

            level4.currentArea = level4.areas[0];

            level4.PhysicsObjectsList = new List<PhysicsObject>(5);
            level4.ObjectsList = new List<GameObject>(5);
        }

        internal static void ResetLevel4(Level level)
        {
            GameEngine.SoundEngine.ChangeGameMusic(GameEngine.PlayListLevels);

            GameEngine.GraphicsEngine.Lights[0].Position = new Vector3(-1, 20, 0);
            GameEngine.GraphicsEngine.Lights[0].Direction = new Vector3(0, 1, 0);
            GameEngine.GraphicsEngine.Lights[0].Theta = 10.0f;
            GameEngine.GraphicsEngine.Lights[0].Phi = 40.0f;

            GameEngine.GraphicsEngine.Lights[1].Diffuse = new Vector4(0.5f, 0.2f, 0.1f, 1.0f);
            GameEngine.GraphicsEngine.Lights[1].Specular = new Vector4(0.6f, 0.6f, 0.6f, 1.0f);
            GameEngine.GraphicsEngine.Lights[1].AttenuationFactor = 0.05f;

            OM3DLevel level4 = (OM3DLevel)level;
            ResetCommonProperties(level4,
                0.2f, // The global ambient value
                120, // The level's starting time
                new Vector3(0, 0, 0),// The character's initial position
                new Vector3(0, 0, 760)); // initial camera position
            GameEngine.PhysicsEngine.AddExternalForce(new Vector3(-180, 0, 0));
        }
        #endregion // Level4

        #region Level5
        internal static void InitLevel5(Level level)
        {
            OM3DLevel level5 = (OM3DLevel)level;

            level5.Cameras = new Camera[1];
            level5.Cameras[0] = new OM3DCamera(true,
            new Vector3(0, 130, 660), // position
            new Vector3(0, 0, 0), // target
            45f,
            GameEngine.GraphicsDevice.Viewport,
            0, 0, GameEngine.GraphicsDevice.Viewport.Width, GameEngine.GraphicsDevice.Viewport.Height, // scissor rectangle
            1, // near plane distance
            10000, // far plane distance
            3,
            1);

            level5.ActiveCamera = level.Cameras[0];

            // Init the areas
            level5.areas = new Area[6];

            level5.areas[0] = new Area(
                "Level05_A00", // The Area Name
                11, // The Area Type Index
                0, // The Current Area Index
                new Vector3(0, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level5Areas.Init_Area0);

            level5.areas[0].Children = new GameObject[1];
            level5.areas[0].Children[0] = new GameObject(
                            "Area_Black",
                            2,
                            0,
                            new Vector3(-800, 0, 0),
                            Vector3.Zero,
                            Vector3.One,
                            level5.areas[0].scales,
                            false);

            level5.areas[1] = new Area(
                "Level05_A01", // The Area Name
                11, // The Area Type Index
                1, // The Current Area Index
                new Vector3(800, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level5Areas.Init_Area1);

            level5.areas[1].Children = new GameObject[1];
            level5.areas[1].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(800, 0, 0),
                Vector3.Zero,
                Vector3.One,
                level5.areas[1].scales,
                false);

            level5.areas[2] = new Area(
                "Level05_A02", // The Area Name
                11, // The Area Type Index
                2, // The Current Area Index
                new Vector3(800, -628, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level5Areas.Init_Area2);

            level5.areas[2].Children = new GameObject[1];
            level5.areas[2].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(0, -628, 0),
                Vector3.Zero,
                Vector3.One,
                level5.areas[2].scales,
                false);

            level5.areas[3] = new Area(
                "Level05_A03", // The Area Name
                11, // The Area Type Index
                3, // The Current Area Index
                new Vector3(0, -628, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level5Areas.Init_Area3);

            level5.areas[4] = new Area(
                "Level05_A04", // The Area Name
                11, // The Area Type Index
                4, // The Current Area Index
                new Vector3(-800, -628, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level5Areas.Init_Area4);

            level5.areas[5] = new Area(
                "Level05_A05", // The Area Name
                11, // The Area Type Index
                5, // The Current Area Index
                new Vector3(1600, -628, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level5Areas.Init_Area5);

            level5.areas[5].Children = new GameObject[1];
            level5.areas[5].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(0, -628, 0),
                Vector3.Zero,
                Vector3.One,
                level5.areas[5].scales,
                false);

            level5.areas[2].Enemies[0].ParticleSystemsList[0].AddObjectCollisionData(ref level5.areas[2].CollisionData);
            level5.areas[2].Enemies[0].ParticleSystemsList[1].AddObjectCollisionData(ref level5.areas[2].CollisionData);
            level5.areas[2].Enemies[0].ParticleSystemsList[0].AddObjectCollisionData(ref level5.areas[5].CollisionData);
            level5.areas[2].Enemies[0].ParticleSystemsList[1].AddObjectCollisionData(ref level5.areas[5].CollisionData);

            level5.currentArea = level5.areas[0];

            level5.PhysicsObjectsList = new List<PhysicsObject>(5);
            level5.ObjectsList = new List<GameObject>(5);
        }

        internal static void ResetLevel5(Level level)
        {
            GameEngine.SoundEngine.ChangeGameMusic(GameEngine.PlayListLevels);

            GameEngine.GraphicsEngine.Lights[0].Position = new Vector3(-1, 20, 0);
            GameEngine.GraphicsEngine.Lights[0].Direction = new Vector3(0, 1, 0);
            GameEngine.GraphicsEngine.Lights[0].Theta = 10.0f;
            GameEngine.GraphicsEngine.Lights[0].Phi = 40.0f;

            GameEngine.GraphicsEngine.Lights[1].Diffuse = new Vector4(0.5f, 0.2f, 0.1f, 1.0f);
            GameEngine.GraphicsEngine.Lights[1].Specular = new Vector4(0.6f, 0.6f, 0.6f, 1.0f);
            GameEngine.GraphicsEngine.Lights[1].AttenuationFactor = 0.05f;

            OM3DLevel level5 = (OM3DLevel)level;
            ResetCommonProperties(level5,
                0.2f, // The global ambient value
                60, // The level's starting time
                new Vector3(1136, -767, 0),// The character's initial position
                new Vector3(0, 0, 760)); // initial camera position
        }
        #endregion // Level5

        #region Level6
        internal static void InitLevel6(Level level)
        {
            OM3DLevel level6 = (OM3DLevel)level;

            level6.Cameras = new Camera[1];
            level6.Cameras[0] = new OM3DCamera(true,
            new Vector3(0, 130, 660), // position
            new Vector3(0, 0, 0), // target
            45f,
            GameEngine.GraphicsDevice.Viewport,
            0, 0, GameEngine.GraphicsDevice.Viewport.Width, GameEngine.GraphicsDevice.Viewport.Height, // scissor rectangle
            1, // near plane distance
            10000, // far plane distance
            3,
            1);

            level6.ActiveCamera = level.Cameras[0];

            // Init the areas
            level6.areas = new Area[14];

            level6.areas[0] = new Area(
                "Level06_A00", // The Area Name
                13, // The Area Type Index
                0, // The Current Area Index
                new Vector3(-800, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level6Areas.Init_Area0);

            level6.areas[0].Children = new GameObject[1];
            level6.areas[0].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(0, -628, 0),
                Vector3.Zero,
                Vector3.One,
                level6.areas[0].scales,
                false);

            level6.areas[1] = new Area(
                "Level06_A01", // The Area Name
                13, // The Area Type Index
                1, // The Current Area Index
                new Vector3(0, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level6Areas.Init_Area1);

            level6.areas[1].Children = new GameObject[1];
            level6.areas[1].Children[0] = new GameObject(
                "Level06_A01_Elements",
                14,
                0,
                Vector3.Zero,
                Vector3.Zero,
                Vector3.One,
                level6.areas[1].scales,
                false);

            level6.areas[2] = new Area(
                "Level06_A02", // The Area Name
                13, // The Area Type Index
                2, // The Current Area Index
                new Vector3(0, -628, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level6Areas.Init_Area2);

            level6.areas[3] = new Area(
                "Level06_A03", // The Area Name
                13, // The Area Type Index
                3, // The Current Area Index
                new Vector3(0, -1256, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level6Areas.Init_Area3);

            level6.areas[3].Children = new GameObject[1];
            level6.areas[3].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(-800, 0, 0),
                Vector3.Zero,
                Vector3.One,
                level6.areas[3].scales,
                false);

            level6.areas[4] = new Area(
                "Level06_A04", // The Area Name
                13, // The Area Type Index
                4, // The Current Area Index
                new Vector3(0, -1884, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level6Areas.Init_Area4);

            level6.areas[4].Children = new GameObject[2];
            level6.areas[4].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(800, 0, 0),
                Vector3.Zero,
                Vector3.One,
                level6.areas[4].scales,
                false);
            level6.areas[4].Children[1] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(-800, 0, 0),
                Vector3.Zero,
                Vector3.One,
                level6.areas[4].scales,
                false);

            level6.areas[5] = new Area(
                "Level06_A05", // The Area Name
                13, // The Area Type Index
                5, // The Current Area Index
                new Vector3(0, -2512, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level6Areas.Init_Area5);

            level6.areas[6] = new Area(
                "Level06_A06", // The Area Name
                13, // The Area Type Index
                6, // The Current Area Index
                new Vector3(800, -2512, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level6Areas.Init_Area6);

            level6.areas[7] = new Area(
                "Level06_A07", // The Area Name
                13, // The Area Type Index
                7, // The Current Area Index
                new Vector3(1600, -2512, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level6Areas.Init_Area7);

            level6.areas[8] = new Area(
                "Level06_A08", // The Area Name
                13, // The Area Type Index
                8, // The Current Area Index
                new Vector3(2400, -2512, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level6Areas.Init_Area8);

            level6.areas[9] = new Area(
                "Level06_A09", // The Area Name
                13, // The Area Type Index
                9, // The Current Area Index
                new Vector3(2400, -1884, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level6Areas.Init_Area9);

            level6.areas[9].Children = new GameObject[2];
            level6.areas[9].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(-800, 0, 0),
                Vector3.Zero,
                Vector3.One,
                level6.areas[9].scales,
                false);
            level6.areas[9].Children[1] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(800, 0, 0),
                Vector3.Zero,
                Vector3.One,
                level6.areas[9].scales,
                false);

            level6.areas[10] = new Area(
                "Level06_A10", // The Area Name
                13, // The Area Type Index
                10, // The Current Area Index
                new Vector3(2400, -1256, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level6Areas.Init_Area10);

            level6.areas[11] = new Area(
                "Level06_A11", // The Area Name
                13, // The Area Type Index
                11, // The Current Area Index
                new Vector3(2400, -628, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level6Areas.Init_Area11);

            level6.areas[11].Children = new GameObject[2];
            level6.areas[11].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(800, 0, 0),
                Vector3.Zero,
                Vector3.One,
                level6.areas[11].scales,
                false);
            level6.areas[11].Children[1] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(-800, 0, 0),
                Vector3.Zero,
                Vector3.One,
                level6.areas[11].scales,
                false);

            level6.areas[12] = new Area(
                "Level06_A12", // The Area Name
                13, // The Area Type Index
                12, // The Current Area Index
                new Vector3(2400, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level6Areas.Init_Area12);

            level6.areas[13] = new Area(
                "Level06_A13", // The Area Name
                13, // The Area Type Index
                13, // The Current Area Index
                new Vector3(3200, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level6Areas.Init_Area13);

            ((DoorSwitch)level6.areas[8].Items[0]).door = (DoorEnemy)level6.areas[8].Enemies[3];
            ((DoorSwitch)level6.areas[8].Items[1]).door = (DoorEnemy)level6.areas[8].Enemies[2];
            ((DoorSwitch)level6.areas[11].Items[2]).door = (DoorEnemy)level6.areas[11].Enemies[2];

            level6.currentArea = level6.areas[0];

            level6.PhysicsObjectsList = new List<PhysicsObject>(5);
            level6.ObjectsList = new List<GameObject>(5);
        }

        internal static void ResetLevel6(Level level)
        {
            GameEngine.SoundEngine.ChangeGameMusic(GameEngine.PlayListLevels);

            GameEngine.GraphicsEngine.Lights[0].Position = new Vector3(-1, 20, 0);
            GameEngine.GraphicsEngine.Lights[0].Direction = new Vector3(0, 1, 0);
            GameEngine.GraphicsEngine.Lights[0].Theta = 10.0f;
            GameEngine.GraphicsEngine.Lights[0].Phi = 40.0f;

            GameEngine.GraphicsEngine.Lights[1].Diffuse = new Vector4(0.5f, 0.2f, 0.1f, 1.0f);
            GameEngine.GraphicsEngine.Lights[1].Specular = new Vector4(0.6f, 0.6f, 0.6f, 1.0f);
            GameEngine.GraphicsEngine.Lights[1].AttenuationFactor = 0.05f;

            OM3DLevel level6 = (OM3DLevel)level;
            ResetCommonProperties(level6,
                0.2f, // The global ambient value
                120, // The level's starting time
                new Vector3(0, 0, 0),// The character's initial position
                new Vector3(0, 0, 760)); // initial camera position
        }
        #endregion // Level6

        #region Level7
        internal static void InitLevel7(Level level)
        {
            OM3DLevel level7 = (OM3DLevel)level;

            level7.Cameras = new Camera[1];
            level7.Cameras[0] = new OM3DCamera(true,
            new Vector3(0, 130, 660), // position
            new Vector3(0, 0, 0), // target
            45f,
            GameEngine.GraphicsDevice.Viewport,
            0, 0, GameEngine.GraphicsDevice.Viewport.Width, GameEngine.GraphicsDevice.Viewport.Height, // scissor rectangle
            1, // near plane distance
            10000, // far plane distance
            3,
            1);

            level7.ActiveCamera = level.Cameras[0];

            // Init the areas
            level7.areas = new Area[14];

            level7.areas[0] = new Area(
                "Level07_A00", // The Area Name
                15, // The Area Type Index
                0, // The Current Area Index
                new Vector3(-800, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level7Areas.Init_Area0);

            level7.areas[1] = new Area(
                "Level07_A01", // The Area Name
                15, // The Area Type Index
                1, // The Current Area Index
                new Vector3(0, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level7Areas.Init_Area1);

            level7.areas[1].Children = new GameObject[1];
            level7.areas[1].Children[0] = new GameObject(
                "Level07_A01_Elements",
                16,
                0,
                Vector3.Zero,
                Vector3.Zero,
                Vector3.One,
                level7.areas[1].scales,
                false);

            level7.areas[2] = new Area(
                "Level07_A02", // The Area Name
                15, // The Area Type Index
                2, // The Current Area Index
                new Vector3(0, 628, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level7Areas.Init_Area2);

            level7.areas[2].Children = new GameObject[1];
            level7.areas[2].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(-800, 0, 0),
                Vector3.Zero,
                Vector3.One,
                level7.areas[2].scales,
                false);

            level7.areas[3] = new Area(
                "Level07_A03", // The Area Name
                15, // The Area Type Index
                3, // The Current Area Index
                new Vector3(0, 1256, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level7Areas.Init_Area3);

            level7.areas[4] = new Area(
                "Level07_A04", // The Area Name
                15, // The Area Type Index
                4, // The Current Area Index
                new Vector3(0, 1884, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level7Areas.Init_Area4);

            level7.areas[5] = new Area(
                "Level07_A05", // The Area Name
                15, // The Area Type Index
                5, // The Current Area Index
                new Vector3(800, 1884, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level7Areas.Init_Area5);

            level7.areas[5].Children = new GameObject[1];
            level7.areas[5].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(0, -628, 0),
                Vector3.Zero,
                Vector3.One,
                level7.areas[5].scales,
                false);

            level7.areas[6] = new Area(
                "Level07_A06", // The Area Name
                15, // The Area Type Index
                6, // The Current Area Index
                new Vector3(1600, 1884, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level7Areas.Init_Area6);

            level7.areas[7] = new Area(
                "Level07_A07", // The Area Name
                15, // The Area Type Index
                7, // The Current Area Index
                new Vector3(1600, 2512, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level7Areas.Init_Area7);

            level7.areas[7].Children = new GameObject[1];
            level7.areas[7].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(-800, 0, 0),
                Vector3.Zero,
                Vector3.One,
                level7.areas[7].scales,
                false);

            level7.areas[8] = new Area(
                "Level07_A08", // The Area Name
                15, // The Area Type Index
                8, // The Current Area Index
                new Vector3(2400, 2512, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level7Areas.Init_Area8);

            level7.areas[8].Children = new GameObject[1];
            level7.areas[8].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(0, -628, 0),
                Vector3.Zero,
                Vector3.One,
                level7.areas[8].scales,
                false);

            level7.areas[9] = new Area(
                "Level07_A09", // The Area Name
                15, // The Area Type Index
                9, // The Current Area Index
                new Vector3(3200, 2512, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level7Areas.Init_Area9);

            level7.areas[10] = new Area(
                "Level07_A10", // The Area Name
                15, // The Area Type Index
                10, // The Current Area Index
                new Vector3(3200, 1884, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level7Areas.Init_Area10);

            level7.areas[11] = new Area(
                "Level07_A11", // The Area Name
                15, // The Area Type Index
                11, // The Current Area Index
                new Vector3(3200, 1256, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level7Areas.Init_Area11);

            level7.areas[12] = new Area(
                "Level07_A12", // The Area Name
                15, // The Area Type Index
                12, // The Current Area Index
                new Vector3(3200, 628, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level7Areas.Init_Area12);

            level7.areas[13] = new Area(
                "Level07_A13", // The Area Name
                15, // The Area Type Index
                13, // The Current Area Index
                new Vector3(3200, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level7Areas.Init_Area13);

            ((DoorSwitch)level7.areas[6].Items[0]).door = (DoorEnemy)level7.areas[7].Enemies[0];

            level7.currentArea = level7.areas[0];

            level7.PhysicsObjectsList = new List<PhysicsObject>(5);
            level7.ObjectsList = new List<GameObject>(5);
        }

        internal static void ResetLevel7(Level level)
        {
            GameEngine.SoundEngine.ChangeGameMusic(GameEngine.PlayListLevels);

            GameEngine.GraphicsEngine.Lights[0].Position = new Vector3(-1, 20, 0);
            GameEngine.GraphicsEngine.Lights[0].Direction = new Vector3(0, 1, 0);
            GameEngine.GraphicsEngine.Lights[0].Theta = 10.0f;
            GameEngine.GraphicsEngine.Lights[0].Phi = 40.0f;

            GameEngine.GraphicsEngine.Lights[1].Diffuse = new Vector4(0.5f, 0.2f, 0.1f, 1.0f);
            GameEngine.GraphicsEngine.Lights[1].Specular = new Vector4(0.6f, 0.6f, 0.6f, 1.0f);
            GameEngine.GraphicsEngine.Lights[1].AttenuationFactor = 0.05f;

            OM3DLevel level7 = (OM3DLevel)level;
            ResetCommonProperties(level7,
                0.2f, // The global ambient value
                70, // The level's starting time
                new Vector3(168, 0, 0),// The character's initial position
                new Vector3(0, 0, 760)); // initial camera position
            ((OM3DCamera)level7.Cameras[0]).ActivateEarthQuakeEffect(true);
        }
        #endregion // Level7

        #region Level8
        internal static void InitLevel8(Level level)
        {
            OM3DLevel level8 = (OM3DLevel)level;

            level8.Cameras = new Camera[1];
            level8.Cameras[0] = new OM3DCamera(true,
            new Vector3(0, 130, 660), // position
            new Vector3(0, 0, 0), // target
            45f,
            GameEngine.GraphicsDevice.Viewport,
            0, 0, GameEngine.GraphicsDevice.Viewport.Width, GameEngine.GraphicsDevice.Viewport.Height, // scissor rectangle
            1, // near plane distance
            10000, // far plane distance
            3,
            1);

            level8.ActiveCamera = level.Cameras[0];

            // Init the areas
            level8.areas = new Area[19];

            level8.areas[0] = new Area(
                "Level08_A00", // The Area Name
                17, // The Area Type Index
                0, // The Current Area Index
                new Vector3(0, 628, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level8Areas.Init_Area0);

            level8.areas[1] = new Area(
                "Level08_A01", // The Area Name
                17, // The Area Type Index
                1, // The Current Area Index
                new Vector3(0, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level8Areas.Init_Area1);

            level8.areas[1].Children = new GameObject[1];
            level8.areas[1].Children[0] = new GameObject(
                "Level08_A01_Elements",
                18,
                0,
                Vector3.Zero,
                Vector3.Zero,
                Vector3.One,
                level8.areas[1].scales,
                false);

            level8.areas[2] = new Area(
                "Level08_A02", // The Area Name
                17, // The Area Type Index
                2, // The Current Area Index
                new Vector3(0, -628, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level8Areas.Init_Area2);

            level8.areas[2].Children = new GameObject[1];
            level8.areas[2].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(0, -628, 0),
                Vector3.Zero,
                Vector3.One,
                level8.areas[2].scales,
                false);

            level8.areas[3] = new Area(
                "Level08_A03", // The Area Name
                17, // The Area Type Index
                3, // The Current Area Index
                new Vector3(1600, -628, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level8Areas.Init_Area3);

            level8.areas[4] = new Area(
                "Level08_A04", // The Area Name
                17, // The Area Type Index
                4, // The Current Area Index
                new Vector3(1600, -1256, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level8Areas.Init_Area4);

            level8.areas[5] = new Area(
                "Level08_A05", // The Area Name
                17, // The Area Type Index
                5, // The Current Area Index
                new Vector3(1600, -2512, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level8Areas.Init_Area5);

            level8.areas[6] = new Area(
                "Level08_A06", // The Area Name
                17, // The Area Type Index
                6, // The Current Area Index
                new Vector3(0, -2512, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level8Areas.Init_Area6);

            level8.areas[6].Children = new GameObject[1];
            level8.areas[6].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(0, 628, 0),
                Vector3.Zero,
                Vector3.One,
                level8.areas[6].scales,
                false);

            level8.areas[7] = new Area(
                "Level08_A07", // The Area Name
                17, // The Area Type Index
                7, // The Current Area Index
                new Vector3(-1600, -2512, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level8Areas.Init_Area7);

            level8.areas[8] = new Area(
                "Level08_A08", // The Area Name
                17, // The Area Type Index
                8, // The Current Area Index
                new Vector3(-1600, -1256, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level8Areas.Init_Area8);

            level8.areas[9] = new Area(
                "Level08_A09", // The Area Name
                17, // The Area Type Index
                9, // The Current Area Index
                new Vector3(-1600, -628, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level8Areas.Init_Area9);

            level8.areas[10] = new Area(
                "Level08_A10", // The Area Name
                17, // The Area Type Index
                10, // The Current Area Index
                new Vector3(0, -3140, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level8Areas.Init_Area10);

            level8.areas[11] = new Area(
                "Level08_A11", // The Area Name
                17, // The Area Type Index
                11, // The Current Area Index
                new Vector3(0, -3768, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level8Areas.Init_Area11);

            level8.areas[12] = new Area(
                "Level08_A12", // The Area Name
                17, // The Area Type Index
                12, // The Current Area Index
                new Vector3(800, -3768, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level8Areas.Init_Area12);

            level8.areas[13] = new Area(
                "Level08_A0203", // The Area Name
                17, // The Area Type Index
                13, // The Current Area Index
                new Vector3(800, -628, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level8Areas.Init_Area13);

            level8.areas[13].Children = new GameObject[2];
            level8.areas[13].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(0, -628, 0),
                Vector3.Zero,
                Vector3.One,
                level8.areas[5].scales,
                false);
            level8.areas[13].Children[1] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(0, 628, 0),
                Vector3.Zero,
                Vector3.One,
                level8.areas[5].scales,
                false);

            level8.areas[14] = new Area(
                "Level08_A0405", // The Area Name
                17, // The Area Type Index
                14, // The Current Area Index
                new Vector3(1600, -1884, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level8Areas.Init_Area14);

            level8.areas[15] = new Area(
                "Level08_A0506", // The Area Name
                17, // The Area Type Index
                15, // The Current Area Index
                new Vector3(800, -2512, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level8Areas.Init_Area15);

            level8.areas[15].Children = new GameObject[2];
            level8.areas[15].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(0, -628, 0),
                Vector3.Zero,
                Vector3.One,
                level8.areas[5].scales,
                false);
            level8.areas[15].Children[1] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(0, 628, 0),
                Vector3.Zero,
                Vector3.One,
                level8.areas[5].scales,
                false);

            level8.areas[16] = new Area(
                "Level08_A0607", // The Area Name
                17, // The Area Type Index
                16, // The Current Area Index
                new Vector3(-800, -2512, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level8Areas.Init_Area16);

            level8.areas[16].Children = new GameObject[2];
            level8.areas[16].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(0, -628, 0),
                Vector3.Zero,
                Vector3.One,
                level8.areas[7].scales,
                false);
            level8.areas[16].Children[1] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(0, 628, 0),
                Vector3.Zero,
                Vector3.One,
                level8.areas[7].scales,
                false);

            level8.areas[17] = new Area(
                "Level08_A0708", // The Area Name
                17, // The Area Type Index
                17, // The Current Area Index
                new Vector3(-1600, -1884, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level8Areas.Init_Area17);

            level8.areas[18] = new Area(
                "Level08_A0902", // The Area Name
                17, // The Area Type Index
                18, // The Current Area Index
                new Vector3(-800, -628, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level8Areas.Init_Area18);

            level8.areas[18].Children = new GameObject[2];
            level8.areas[18].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(0, -628, 0),
                Vector3.Zero,
                Vector3.One,
                level8.areas[5].scales,
                false);
            level8.areas[18].Children[1] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(0, 628, 0),
                Vector3.Zero,
                Vector3.One,
                level8.areas[5].scales,
                false);

            ((DoorSwitch)level8.areas[6].Items[0]).door = (DoorEnemy)level8.areas[6].Enemies[0];
            ((DoorSwitch)level8.areas[6].Items[1]).door = (DoorEnemy)level8.areas[6].Enemies[1];
            ((DoorSwitch)level8.areas[6].Items[2]).door = (DoorEnemy)level8.areas[6].Enemies[2];
            ((DoorSwitch)level8.areas[6].Items[3]).door = (DoorEnemy)level8.areas[6].Enemies[3];

            level8.currentArea = level8.areas[0];

            level8.PhysicsObjectsList = new List<PhysicsObject>(5);
            level8.ObjectsList = new List<GameObject>(5);
        }

        internal static void ResetLevel8(Level level)
        {
            GameEngine.SoundEngine.ChangeGameMusic(GameEngine.PlayListLevels);

            GameEngine.GraphicsEngine.Lights[0].Position = new Vector3(-1, 20, 0);
            GameEngine.GraphicsEngine.Lights[0].Direction = new Vector3(0, 1, 0);
            GameEngine.GraphicsEngine.Lights[0].Theta = 10.0f;
            GameEngine.GraphicsEngine.Lights[0].Phi = 40.0f;

            GameEngine.GraphicsEngine.Lights[1].Diffuse = new Vector4(0.5f, 0.2f, 0.1f, 1.0f);
            GameEngine.GraphicsEngine.Lights[1].Specular = new Vector4(0.6f, 0.6f, 0.6f, 1.0f);
            GameEngine.GraphicsEngine.Lights[1].AttenuationFactor = 0.05f;

            OM3DLevel level8 = (OM3DLevel)level;
            ResetCommonProperties(level8,
                0.3f, // The global ambient value
                120, // The level's starting time
                new Vector3(0, 0, 0),// The character's initial position
                new Vector3(0, 0, 760)); // initial camera position
        }
        #endregion // Level8

        #region Level9
        internal static void InitLevel9(Level level)
        {
            OM3DLevel level9 = (OM3DLevel)level;

            level9.Cameras = new Camera[1];
            level9.Cameras[0] = new OM3DCamera(true,
            new Vector3(0, 130, 660), // position
            new Vector3(0, 0, 0), // target
            45f,
            GameEngine.GraphicsDevice.Viewport,
            0, 0, GameEngine.GraphicsDevice.Viewport.Width, GameEngine.GraphicsDevice.Viewport.Height, // scissor rectangle
            1, // near plane distance
            10000, // far plane distance
            3,
            1);

            level9.ActiveCamera = level.Cameras[0];

            // Init the areas
            level9.areas = new Area[10];

            level9.areas[0] = new Area(
                "Level09_A00", // The Area Name
                19, // The Area Type Index
                0, // The Current Area Index
                new Vector3(-800, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level9Areas.Init_Area0);

            level9.areas[0].Children = new GameObject[1];
            level9.areas[0].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(0, 628, 0),
                Vector3.Zero,
                Vector3.One,
                level9.areas[0].scales,
                false);

            level9.areas[1] = new Area(
                "Level09_A01", // The Area Name
                19, // The Area Type Index
                1, // The Current Area Index
                new Vector3(0, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level9Areas.Init_Area1);

            level9.areas[1].Children = new GameObject[2];
            level9.areas[1].Children[0] = new GameObject(
                "Level09_A01_Elements",
                20,
                0,
                Vector3.Zero,
                Vector3.Zero,
                Vector3.One,
                level9.areas[1].scales,
                false);
            level9.areas[1].Children[1] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(0, 628, 0),
                Vector3.Zero,
                Vector3.One,
                level9.areas[1].scales,
                false);

            level9.areas[2] = new Area(
                "Level09_A02", // The Area Name
                19, // The Area Type Index
                2, // The Current Area Index
                new Vector3(800, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level9Areas.Init_Area2);

            level9.areas[2].Children = new GameObject[1];
            level9.areas[2].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(0, 628, 0),
                Vector3.Zero,
                Vector3.One,
                level9.areas[2].scales,
                false);

            level9.areas[3] = new Area(
                "Level09_A03", // The Area Name
                19, // The Area Type Index
                3, // The Current Area Index
                new Vector3(1600, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level9Areas.Init_Area3);

            level9.areas[3].Children = new GameObject[3];
            level9.areas[3].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(0, 628, 0),
                Vector3.Zero,
                Vector3.One,
                level9.areas[3].scales,
                false);
            level9.areas[3].Children[1] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(800, 0, 0),
                Vector3.Zero,
                Vector3.One,
                level9.areas[3].scales,
                false);
            level9.areas[3].Children[2] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(800, 628, 0),
                Vector3.Zero,
                Vector3.One,
                level9.areas[3].scales,
                false);

            level9.areas[4] = new Area(
                "Level09_A04", // The Area Name
                19, // The Area Type Index
                4, // The Current Area Index
                new Vector3(1600, -628, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level9Areas.Init_Area4);

            level9.areas[4].Children = new GameObject[1];
            level9.areas[4].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(800, 0, 0),
                Vector3.Zero,
                Vector3.One,
                level9.areas[4].scales,
                false);

            level9.areas[5] = new Area(
                "Level09_A05", // The Area Name
                19, // The Area Type Index
                5, // The Current Area Index
                new Vector3(1600, -1256, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level9Areas.Init_Area5);

            level9.areas[5].Children = new GameObject[3];
            level9.areas[5].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(800, 0, 0),
                Vector3.Zero,
                Vector3.One,
                level9.areas[5].scales,
                false);
            level9.areas[5].Children[1] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(0, -628, 0),
                Vector3.Zero,
                Vector3.One,
                level9.areas[5].scales,
                false);
            level9.areas[5].Children[2] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(800, -628, 0),
                Vector3.Zero,
                Vector3.One,
                level9.areas[5].scales,
                false);

            level9.areas[6] = new Area(
                "Level09_A06", // The Area Name
                19, // The Area Type Index
                6, // The Current Area Index
                new Vector3(800, -1256, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level9Areas.Init_Area6);

            level9.areas[6].Children = new GameObject[1];
            level9.areas[6].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(0, -628, 0),
                Vector3.Zero,
                Vector3.One,
                level9.areas[6].scales,
                false);

            level9.areas[7] = new Area(
                "Level09_A07", // The Area Name
                19, // The Area Type Index
                7, // The Current Area Index
                new Vector3(0, -1256, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level9Areas.Init_Area7);

            level9.areas[7].Children = new GameObject[3];
            level9.areas[7].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(0, -628, 0),
                Vector3.Zero,
                Vector3.One,
                level9.areas[7].scales,
                false);
            level9.areas[7].Children[1] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(-800, 0, 0),
                Vector3.Zero,
                Vector3.One,
                level9.areas[7].scales,
                false);
            level9.areas[7].Children[2] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(-800, -628, 0),
                Vector3.Zero,
                Vector3.One,
                level9.areas[7].scales,
                false);

            level9.areas[8] = new Area(
                "Level09_A08", // The Area Name
                19, // The Area Type Index
                8, // The Current Area Index
                new Vector3(0, -628, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level9Areas.Init_Area8);

            level9.areas[8].Children = new GameObject[1];
            level9.areas[8].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(-800, 0, 0),
                Vector3.Zero,
                Vector3.One,
                level9.areas[8].scales,
                false);

            level9.areas[9] = new Area(
                "Level09_A09", // The Area Name
                19, // The Area Type Index
                9, // The Current Area Index
                new Vector3(800, -628, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level9Areas.Init_Area9);

            level9.currentArea = level9.areas[0];

            level9.PhysicsObjectsList = new List<PhysicsObject>(5);
            level9.ObjectsList = new List<GameObject>(5);

            level9.ObjectsList.Add(new RotatingLasersEnemy(new Vector3(800, -730, 0), new Vector3(0, 0, 0), new Vector3(1, 1, 1), 3000,-1,-1, 10));

        }

        internal static void ResetLevel9(Level level)
        {
            GameEngine.SoundEngine.ChangeGameMusic(GameEngine.PlayListLevels);

            GameEngine.GraphicsEngine.Lights[0].Position = new Vector3(-1, 20, 0);
            GameEngine.GraphicsEngine.Lights[0].Direction = new Vector3(0, 1, 0);
            GameEngine.GraphicsEngine.Lights[0].Theta = 10.0f;
            GameEngine.GraphicsEngine.Lights[0].Phi = 40.0f;

            GameEngine.GraphicsEngine.Lights[1].Diffuse = new Vector4(0.5f, 0.2f, 0.1f, 1.0f);
            GameEngine.GraphicsEngine.Lights[1].Specular = new Vector4(0.6f, 0.6f, 0.6f, 1.0f);
            GameEngine.GraphicsEngine.Lights[1].AttenuationFactor = 0.05f;

            OM3DLevel level9 = (OM3DLevel)level;
            ResetCommonProperties(level9,
                0.25f, // The global ambient value
                60, // The level's starting time
                new Vector3(-220, 108, 0),// The character's initial position
                new Vector3(0, 0, 760)); // initial camera position
            GameEngine.PhysicsEngine.AddExternalForce(new Vector3(200, 0, 0));
            ((OM3DCamera)level9.Cameras[0]).ActivateEarthQuakeEffect(true);
        }
        #endregion // Level9

        #region Level10
        internal static void InitLevel10(Level level)
        {
            OM3DLevel level10 = (OM3DLevel)level;

            level10.Cameras = new Camera[1];
            level10.Cameras[0] = new OM3DCamera(true,
            new Vector3(0, 130, 660), // position
            new Vector3(0, 0, 0), // target
            45f,
            GameEngine.GraphicsDevice.Viewport,
            0, 0, GameEngine.GraphicsDevice.Viewport.Width, GameEngine.GraphicsDevice.Viewport.Height, // scissor rectangle
            1, // near plane distance
            10000, // far plane distance
            3,
            1);

            level10.ActiveCamera = level.Cameras[0];

            // Init the areas
            level10.areas = new Area[11];

            level10.areas[0] = new Area(
                "Level10_A00", // The Area Name
                21, // The Area Type Index
                0, // The Current Area Index
                new Vector3(0, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level10Areas.Init_Area0);

            level10.areas[1] = new Area(
                "Level10_A01", // The Area Name
                21, // The Area Type Index
                1, // The Current Area Index
                new Vector3(800, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level10Areas.Init_Area1);

            level10.areas[2] = new Area(
                "Level10_A02", // The Area Name
                21, // The Area Type Index
                2, // The Current Area Index
                new Vector3(1600, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level10Areas.Init_Area2);

            level10.areas[3] = new Area(
                "Level10_A03", // The Area Name
                21, // The Area Type Index
                3, // The Current Area Index
                new Vector3(2400, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level10Areas.Init_Area3);

            level10.areas[3].Children = new GameObject[1];
            level10.areas[3].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(0, 628, 0),
                Vector3.Zero,
                Vector3.One,
                level10.areas[3].scales,
                false);

            level10.areas[4] = new Area(
                "Level10_A04", // The Area Name
                21, // The Area Type Index
                4, // The Current Area Index
                new Vector3(3200, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level10Areas.Init_Area4);

            level10.areas[5] = new Area(
                "Level10_A05", // The Area Name
                21, // The Area Type Index
                5, // The Current Area Index
                new Vector3(3200, 628, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level10Areas.Init_Area5);

            level10.areas[6] = new Area(
                "Level10_A06", // The Area Name
                21, // The Area Type Index
                6, // The Current Area Index
                new Vector3(4000, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level10Areas.Init_Area6);

            level10.areas[6].Children = new GameObject[1];
            level10.areas[6].Children[0] = new GameObject(
                "Area_Black",
                2,
                0,
                new Vector3(0, 628, 0),
                Vector3.Zero,
                Vector3.One,
                level10.areas[6].scales,
                false);

            level10.areas[7] = new Area(
                "Level10_A07", // The Area Name
                21, // The Area Type Index
                7, // The Current Area Index
                new Vector3(4800, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level10Areas.Init_Area7);

            level10.areas[8] = new Area(
                "Level10_A08", // The Area Name
                21, // The Area Type Index
                8, // The Current Area Index
                new Vector3(5600, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level10Areas.Init_Area8);

            level10.areas[9] = new Area(
                "Level10_A09", // The Area Name
                21, // The Area Type Index
                9, // The Current Area Index
                new Vector3(6400, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level10Areas.Init_Area9);

            level10.areas[10] = new Area(
                "Level10_A10", // The Area Name
                21, // The Area Type Index
                10, // The Current Area Index
                new Vector3(7200, 0, 0), // The Position
                new Vector3(0, 0, 0), // The Rotation
                new Vector3(1, 1, 1), // The Scales Factor
                new Vector3(1, 1, 1), // The per axis Scaling Factor
                true, // Active
                GameEngine3D.ObjectiveMoon3DSystem.Characters.Level10Areas.Init_Area10);

            level10.currentArea = level10.areas[0];

            level10.PhysicsObjectsList = new List<PhysicsObject>(5);
            level10.ObjectsList = new List<GameObject>(5);
        }

        internal static void ResetLevel10(Level level)
        {
            GameEngine.SoundEngine.ChangeGameMusic(GameEngine.PlayListLevels);

            GameEngine.GraphicsEngine.Lights[0].Position = new Vector3(-1, 20, 0);
            GameEngine.GraphicsEngine.Lights[0].Direction = new Vector3(0, 1, 0);
            GameEngine.GraphicsEngine.Lights[0].Theta = 10.0f;
            GameEngine.GraphicsEngine.Lights[0].Phi = 40.0f;

            GameEngine.GraphicsEngine.Lights[1].Diffuse = new Vector4(0.5f, 0.2f, 0.1f, 1.0f);
            GameEngine.GraphicsEngine.Lights[1].Specular = new Vector4(0.6f, 0.6f, 0.6f, 1.0f);
            GameEngine.GraphicsEngine.Lights[1].AttenuationFactor = 0.05f;

            OM3DLevel level10 = (OM3DLevel)level;
            ResetCommonProperties(level10,
                0.2f, // The global ambient value
                45, // The level's starting time
                new Vector3(0, 0, 0),// The character's initial position
                new Vector3(0, 0, 760)); // initial camera position
        }
        #endregion // Level10

    }
}
