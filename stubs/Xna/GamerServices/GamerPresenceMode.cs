// Stand-in for XNA Framework 3.1: XNA 3.1 is served by no registry and does not run on Linux (see README.md).
namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>
    /// Kinds of gamer activity.
    /// </summary>
    public enum GamerPresenceMode
    {
        AtMenu,
        Level
    }
}
