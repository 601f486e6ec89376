// Stand-in for XNA Framework 3.1 (Microsoft.Xna.Framework.Game): XNA 3.1 is served by no registry
// and does not run on Linux (see README.md). No window: standard input drives the frames
// (Input.InputFeed), standard output shows what was drawn (Graphics.Display).
using System;
using System.Linq;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// The game: Run() initializes it, then runs fixed-step frames of Update and Draw,
    /// one frame per input line, until Exit() or the end of the input.
    /// </summary>
    public class Game : IDisposable
    {
        #region Fields
        bool exitRequested;
        #endregion

        #region Constructor
        /// <summary>
        /// Creates the game with its services, components and content manager.
        /// </summary>
        public Game()
        {
            Services = new GameServiceContainer();
            Components = new GameComponentCollection();
            Content = new ContentManager(Services);
            IsFixedTimeStep = true;
            TargetElapsedTime = TimeSpan.FromTicks(TimeSpan.TicksPerSecond / 60);
        }
        #endregion

        #region Properties
        /// <summary>The game's services (the GraphicsDeviceManager registers itself here).</summary>
        public GameServiceContainer Services { get; private set; }

        /// <summary>The components Initialize, Update and Draw run.</summary>
        public GameComponentCollection Components { get; private set; }

        /// <summary>The content manager.</summary>
        public ContentManager Content { get; set; }

        /// <summary>The graphics device of the registered GraphicsDeviceManager (exists once Run starts).</summary>
        public GraphicsDevice GraphicsDevice
        {
            get { return DeviceManager.GraphicsDevice; }
        }

        /// <summary>Whether the mouse cursor shows (kept only: no window).</summary>
        public bool IsMouseVisible { get; set; }

        /// <summary>Whether frames have a fixed length (kept only: they always have).</summary>
        public bool IsFixedTimeStep { get; set; }

        /// <summary>The length of a frame (1/60 s).</summary>
        public TimeSpan TargetElapsedTime { get; set; }

        GraphicsDeviceManager DeviceManager
        {
            get { return (GraphicsDeviceManager)Services.GetService(typeof(IGraphicsDeviceManager)); }
        }
        #endregion

        #region Game loop
        /// <summary>
        /// Creates the device, initializes the game, runs the frames, then unloads the content.
        /// </summary>
        public void Run()
        {
            InputFeed.Reset();
            Display.Reset();
            DeviceManager.CreateDevice();
            Initialize();

            GameTime gameTime = new GameTime();
            int frameNumber = 0;
            while (!exitRequested)
            {
                if (!InputFeed.NextFrame())
                {
                    Exit();
                    break;
                }
                frameNumber++;
                gameTime.ElapsedGameTime = TargetElapsedTime;

                Update(gameTime);
                if (exitRequested)
                {
                    break;
                }
                Draw(gameTime);
                Display.EndFrame(frameNumber);
            }

            UnloadContent();
        }

        /// <summary>
        /// Ends the game after the current frame's Update.
        /// </summary>
        public void Exit()
        {
            exitRequested = true;
        }

        /// <summary>
        /// Initializes every component, then calls LoadContent.
        /// </summary>
        protected virtual void Initialize()
        {
            for (int i = 0; i < Components.Count; i++)
            {
                Components[i].Initialize();
            }
            LoadContent();
        }

        /// <summary>Loads the game's content (called by Initialize).</summary>
        protected virtual void LoadContent()
        {
        }

        /// <summary>Unloads the game's content (called when Run ends).</summary>
        protected virtual void UnloadContent()
        {
        }

        /// <summary>
        /// Updates every enabled component.
        /// </summary>
        protected virtual void Update(GameTime gameTime)
        {
            foreach (GameComponent component in Components.OfType<GameComponent>().ToArray())
            {
                if (component.Enabled)
                {
                    component.Update(gameTime);
                }
            }
        }

        /// <summary>
        /// Draws every visible drawable component.
        /// </summary>
        protected virtual void Draw(GameTime gameTime)
        {
            foreach (DrawableGameComponent component in Components.OfType<DrawableGameComponent>().ToArray())
            {
                if (component.Visible)
                {
                    component.Draw(gameTime);
                }
            }
        }
        #endregion

        #region IDisposable
        /// <summary>Releases the game (nothing to release: no window, no GPU).</summary>
        public void Dispose()
        {
        }
        #endregion
    }
}
