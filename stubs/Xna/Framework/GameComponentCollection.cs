// Stand-in for XNA Framework 3.1 (Microsoft.Xna.Framework.GameComponentCollection): XNA 3.1 is served by no registry
// and does not run on Linux (see README.md).
using System.Collections.ObjectModel;

namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// The game's components, in the order they were added.
    /// </summary>
    public sealed class GameComponentCollection : Collection<IGameComponent>
    {
    }
}
