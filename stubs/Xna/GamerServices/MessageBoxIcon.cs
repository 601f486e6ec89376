// Stand-in for XNA Framework 3.1: XNA 3.1 is served by no registry and does not run on Linux (see README.md).
namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>
    /// Icons of a Guide message box.
    /// </summary>
    public enum MessageBoxIcon
    {
        Warning
    }
}
