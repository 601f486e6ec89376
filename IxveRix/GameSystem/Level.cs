#region Using Statements
using System.Collections.Generic;

using Microsoft.Xna.Framework.Graphics;

using IxveRix.GameHelpers;
using IxveRix.Graphics;
using IxveRix.Graphics.HUDSystem;
using IxveRix.Graphics.Shaders.ModelEffect;
using IxveRix.Physics;
#endregion

namespace IxveRix.GameSystem
{
    /// <summary>
    /// A level (or screen) of the game: its cameras, objects and HUD; drives their update and drawing each frame.
    /// </summary>
    public class Level
    {
        /// <summary>
        /// A method that initializes or resets a level.
        /// </summary>
        public delegate void initLevelMethodDelegate(Level level);

        #region Fields

        /// <summary>
        /// The index given at construction.
        /// </summary>
        public int Index;

        /// <summary>
        /// Resets the level for a (re)start; called by the game.
        /// </summary>
        public initLevelMethodDelegate ResetLevel;

        /// <summary>
        /// All cameras of the level; the scene is drawn from each one.
        /// </summary>
        public Camera[] Cameras;

        /// <summary>
        /// The camera that is updated and used for the visibility tests.
        /// </summary>
        public Camera ActiveCamera;

        /// <summary>
        /// The HUD updated and drawn with the level (may be null).
        /// </summary>
        public HUD Hud;

        /// <summary>
        /// The physics objects of the level.
        /// </summary>
        public List<PhysicsObject> PhysicsObjectsList;

        /// <summary>
        /// The other dynamic objects of the level.
        /// </summary>
        public List<GameObject> ObjectsList;

        #endregion

        /// <summary>
        /// Creates the level and initializes it at once with initLevel.
        /// </summary>
        /// <param name="initLevel">Creates the cameras and object lists of the level</param>
        /// <param name="resetLevel">Resets the level for a (re)start</param>
        /// <param name="levelIndex">Index of the level</param>
        public Level(initLevelMethodDelegate initLevel, initLevelMethodDelegate resetLevel, int levelIndex)
        {
            Index = levelIndex;
            ResetLevel = resetLevel;

            initLevel(this);
        }

        /// <summary>
        /// Releases the references of the level (the HUD is the game's).
        /// </summary>
        public virtual void Dispose()
        {
            if (PhysicsObjectsList != null)
            {
                PhysicsObjectsList.Clear();
                PhysicsObjectsList = null;
            }
            if (ObjectsList != null)
            {
                ObjectsList.Clear();
                ObjectsList = null;
            }

            Cameras = null;
            ActiveCamera = null;
            Hud = null;
            ResetLevel = null;
        }

        /// <summary>
        /// Re-registers the objects' particle systems when the level becomes the current one.
        /// </summary>
        public virtual void ResetForNextLevel()
        {
            for (int i = 0; i < ObjectsList.Count; i++)
                ObjectsList[i].ResetForNextLevel();
        }

        #region Update

        /// <summary>
        /// Passes the input to the active camera and to the HUD.
        /// </summary>
        public virtual void BehaveToInput()
        {
            ActiveCamera.BehaveToInput(Utility.ElapsedTime);

            if (Hud != null)
                Hud.BehaveToInput(Utility.ElapsedTime);
        }

        /// <summary>
        /// Runs one frame of the level: input of the physics objects, map, physics, objects, AI,
        /// collisions, camera, game timer, graphics and HUD.
        /// </summary>
        /// <param name="dt">Elapsed time of the frame in seconds</param>
        public virtual void Update(float dt)
        {
            for (int i = 0; i < PhysicsObjectsList.Count; i++)
                PhysicsObjectsList[i].BehaveToInput(dt);

            UpdateMap();

            GameEngine.PhysicsEngine.Update(dt);
            GameEngine.PhysicsEngine.UpdateImpactMomentum(dt);

            for (int i = 0; i < PhysicsObjectsList.Count; i++)
            {
                PhysicsObjectsList[i].Update();
                PhysicsObjectsList[i].UpdateAI(dt);
            }
            for (int i = 0; i < ObjectsList.Count; i++)
            {
                ObjectsList[i].Update();
                ObjectsList[i].UpdateAI(dt);
            }

            UpdateMapAI(dt);

            CheckCollisionBetweenAllObjects();
            for (int i = 0; i < PhysicsObjectsList.Count; i++)
                PhysicsObjectsList[i].CollisionUpdate(dt);
            for (int i = 0; i < ObjectsList.Count; i++)
                ObjectsList[i].CollisionUpdate(dt);

            ActiveCamera.Update();

            GameEngine.GameTimer.Update(dt);

            GameEngine.GraphicsEngine.Update(dt);
            GameEngine.GraphicsEngine.UpdateParametersAccordingToCamera(ActiveCamera);

            if (Hud != null)
                Hud.Update(dt);
        }

        /// <summary>
        /// Updates the map (areas) of the level; called by Update.
        /// </summary>
        protected virtual void UpdateMap()
        {
        }

        /// <summary>
        /// Runs the AI of the map; called by Update.
        /// </summary>
        protected virtual void UpdateMapAI(float dt)
        {
        }

        /// <summary>
        /// Collides the objects of the level with the map and with each other; called by Update (the game's levels override it).
        /// </summary>
        protected virtual void CheckCollisionBetweenAllObjects()
        {
        }

        /// <summary>
        /// Collides one object with the map.
        /// </summary>
        protected virtual void CollideWithMap(GameObject gameObject)
        {
        }

        #endregion

        #region Draw

        /// <summary>
        /// Draws the level from its cameras (into the effects' render target when a screen effect is on),
        /// applies the screen effects, then draws the HUD.
        /// </summary>
        public virtual void Draw()
        {
            GraphicsEngine graphicsEngine = GameEngine.GraphicsEngine;
            GraphicsDevice graphicsDevice = GameEngine.GraphicsDevice;

            graphicsEngine.CheckIfAnyPostEffectIsOn();
            graphicsEngine.CheckIfAnyTransitionEffectIsActive();

            if (graphicsEngine.AnyPostEffectIsOn || graphicsEngine.AnyTransitionEffectIsActive ||
                graphicsEngine.MotionBlurEffectON || graphicsEngine.BloomEffectON)
                graphicsDevice.SetRenderTarget(0, graphicsEngine.RenderTargetDefault);
            else
                graphicsDevice.SetRenderTarget(0, null);
            graphicsDevice.Clear(Color.Black);

            DrawLevel();

            if (graphicsEngine.MotionBlurEffectON)
                graphicsEngine.ApplyMotionBlurEffect();
            if (graphicsEngine.BloomEffectON)
                graphicsEngine.ApplyBloomEffect();
            if (graphicsEngine.AnyTransitionEffectIsActive)
                graphicsEngine.ApplyTransitionEffects();
            if (graphicsEngine.AnyPostEffectIsOn)
                graphicsEngine.ApplyPostEffects();

            graphicsDevice.Viewport = GameEngine.DefaultViewport;
            if (Hud != null)
                Hud.Draw();
        }

        /// <summary>
        /// Draws the scene from each camera: culling, objects, particle systems.
        /// </summary>
        public void DrawLevel()
        {
            for (int i = 0; i < Cameras.Length; i++)
            {
                PerformCameraCulling(Cameras[i]);
                DrawSceneFromCamera(Cameras[i]);
                GameEngine.GraphicsEngine.DrawParticleSystems(Cameras[i]);
            }
        }

        /// <summary>
        /// Draws the scene from each camera with a forced model effect (shadow pass).
        /// </summary>
        public void DrawLevel(ModelEffectType effectType)
        {
            for (int i = 0; i < Cameras.Length; i++)
                DrawSceneFromCamera(effectType, Cameras[i]);
        }

        /// <summary>
        /// Culls the objects against the camera, counting the visible ones in GameEngine.VisibleObjects (the game's levels override it).
        /// </summary>
        public virtual void PerformCameraCulling(Camera camera)
        {
        }

        /// <summary>
        /// Draws the level from the camera with each model's own effect (the game's levels override it).
        /// </summary>
        public virtual void DrawSceneFromCamera(Camera camera)
        {
        }

        /// <summary>
        /// Draws the level from the camera with the given effect (the game's levels override it).
        /// </summary>
        public virtual void DrawSceneFromCamera(ModelEffectType effectType, Camera camera)
        {
        }

        #endregion
    }
}
