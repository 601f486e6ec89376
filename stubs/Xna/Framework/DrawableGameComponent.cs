// Stand-in for XNA Framework 3.1 (Microsoft.Xna.Framework.DrawableGameComponent): XNA 3.1 is served by no registry
// and does not run on Linux (see README.md). Only the members the code calls.
namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// A component that Game.Draw also draws every frame while Visible.
    /// </summary>
    public class DrawableGameComponent : GameComponent
    {
        #region Constructor
        /// <summary>
        /// Creates a drawable component for the game.
        /// </summary>
        public DrawableGameComponent(Game game)
            : base(game)
        {
            Visible = true;
        }
        #endregion

        #region Properties
        /// <summary>Whether Game.Draw draws the component.</summary>
        public bool Visible { get; set; }
        #endregion

        #region Methods
        /// <summary>Called every frame by Game.Draw while Visible.</summary>
        public virtual void Draw(GameTime gameTime)
        {
        }
        #endregion
    }
}
