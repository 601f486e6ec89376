// Stand-in for XNA Framework 3.1 (Microsoft.Xna.Framework.IGameComponent): XNA 3.1 is served by no registry
// and does not run on Linux (see README.md).
namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// A component the game initializes at start.
    /// </summary>
    public interface IGameComponent
    {
        /// <summary>Called once by Game.Initialize.</summary>
        void Initialize();
    }
}
