// Stand-in for XNA Framework 3.1 (Microsoft.Xna.Framework.GameComponent): XNA 3.1 is served by no registry
// and does not run on Linux (see README.md). Only the members the code calls.
using System;

namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// A part of the game that Game.Update updates every frame while Enabled.
    /// </summary>
    public class GameComponent : IGameComponent, IDisposable
    {
        #region Constructor
        /// <summary>
        /// Creates a component for the game (add it to Game.Components to run it).
        /// </summary>
        public GameComponent(Game game)
        {
            Game = game;
            Enabled = true;
        }
        #endregion

        #region Properties
        /// <summary>The game the component belongs to.</summary>
        public Game Game { get; private set; }

        /// <summary>Whether Game.Update updates the component.</summary>
        public bool Enabled { get; set; }
        #endregion

        #region Methods
        /// <summary>Called once by Game.Initialize.</summary>
        public virtual void Initialize()
        {
        }

        /// <summary>Called every frame by Game.Update while Enabled.</summary>
        public virtual void Update(GameTime gameTime)
        {
        }

        /// <summary>Releases the component.</summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>Releases what the component holds.</summary>
        protected virtual void Dispose(bool disposing)
        {
        }
        #endregion
    }
}
