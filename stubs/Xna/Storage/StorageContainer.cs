// Stand-in for XNA Framework 3.1: XNA 3.1 is served by no registry and does not run on Linux (see README.md).
using System;
using System.IO;

namespace Microsoft.Xna.Framework.Storage
{
    /// <summary>
    /// A title's storage: a real folder, so its files outlive the run.
    /// </summary>
    public class StorageContainer : IDisposable
    {
        private string path;

        internal StorageContainer(string titleName)
        {
            string root = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify);
            path = Directory.CreateDirectory(System.IO.Path.Combine(root, titleName)).FullName;
        }

        /// <summary>
        /// The container's folder.
        /// </summary>
        public string Path
        {
            get { return path; }
        }

        /// <summary>
        /// Closes the container (the files stay).
        /// </summary>
        public void Dispose()
        {
        }
    }
}
