// Stand-in for XNA Framework 3.1 (Microsoft.Xna.Framework.IGraphicsDeviceManager): XNA 3.1 is served by no registry
// and does not run on Linux (see README.md).
namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// The service key under which the GraphicsDeviceManager registers itself.
    /// </summary>
    public interface IGraphicsDeviceManager
    {
    }
}
