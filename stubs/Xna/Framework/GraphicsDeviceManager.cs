// Stand-in for XNA Framework 3.1 (Microsoft.Xna.Framework.GraphicsDeviceManager): XNA 3.1 is served by no registry
// and does not run on Linux (see README.md). Only the members the code calls; no window, no GPU.
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// Holds the game's GraphicsDevice and its back buffer size.
    /// </summary>
    public class GraphicsDeviceManager : IGraphicsDeviceManager
    {
        #region Constructor
        /// <summary>
        /// Creates the manager and registers it in game.Services as IGraphicsDeviceManager.
        /// The device itself is created when the game runs.
        /// </summary>
        public GraphicsDeviceManager(Game game)
        {
            PreferredBackBufferWidth = 800;
            PreferredBackBufferHeight = 600;
            game.Services.AddService(typeof(IGraphicsDeviceManager), this);
        }
        #endregion

        #region Properties
        /// <summary>The device (null until Game.Run starts).</summary>
        public GraphicsDevice GraphicsDevice { get; private set; }

        /// <summary>Back buffer width to use (taken by ApplyChanges).</summary>
        public int PreferredBackBufferWidth { get; set; }

        /// <summary>Back buffer height to use (taken by ApplyChanges).</summary>
        public int PreferredBackBufferHeight { get; set; }

        /// <summary>Whether presenting waits for the vertical retrace (kept only).</summary>
        public bool SynchronizeWithVerticalRetrace { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Resizes the device's back buffer to the preferred size.
        /// </summary>
        public void ApplyChanges()
        {
            if (GraphicsDevice != null)
            {
                GraphicsDevice.Resize(PreferredBackBufferWidth, PreferredBackBufferHeight);
            }
        }

        internal void CreateDevice()
        {
            GraphicsDevice = new GraphicsDevice(PreferredBackBufferWidth, PreferredBackBufferHeight);
        }
        #endregion
    }
}
