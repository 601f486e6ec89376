// Stand-in for XNA Framework 3.1: XNA 3.1 is served by no registry and does not run on Linux (see README.md).
namespace Microsoft.Xna.Framework.Net
{
    /// <summary>
    /// Makes the namespace exist for the code's using lines; nothing in it is called.
    /// </summary>
    internal static class NetPlaceholder
    {
    }
}
