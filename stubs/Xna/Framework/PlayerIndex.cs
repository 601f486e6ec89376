// Stand-in for XNA Framework 3.1 (Microsoft.Xna.Framework.PlayerIndex): XNA 3.1 is served by no registry
// and does not run on Linux (see README.md).
namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// The four controller slots of an Xbox 360.
    /// </summary>
    public enum PlayerIndex
    {
        /// <summary>Player one.</summary>
        One = 0,
        /// <summary>Player two.</summary>
        Two = 1,
        /// <summary>Player three.</summary>
        Three = 2,
        /// <summary>Player four.</summary>
        Four = 3
    }
}
