// Stand-in for XNA Framework 3.1: XNA 3.1 is served by no registry and does not run on Linux (see README.md).
namespace Microsoft.Xna.Framework.Storage
{
    /// <summary>
    /// The local storage device: the user's local application data folder (XDG_DATA_HOME or ~/.local/share).
    /// </summary>
    public class StorageDevice
    {
        internal StorageDevice()
        {
        }

        /// <summary>
        /// Whether the device is connected: always.
        /// </summary>
        public bool IsConnected
        {
            get { return true; }
        }

        /// <summary>
        /// Opens the title's container, a folder named after the title.
        /// </summary>
        public StorageContainer OpenContainer(string titleName)
        {
            return new StorageContainer(titleName);
        }
    }
}
