// Stand-in for XNA Framework 3.1: XNA 3.1 is served by no registry and does not run on Linux (see README.md).
// XACT keeps its state and plays nothing.
using System;
using System.Collections.Generic;

namespace Microsoft.Xna.Framework.Audio
{
    /// <summary>
    /// The XACT engine of a sound project.
    /// </summary>
    public class AudioEngine : IDisposable
    {
        private Dictionary<string, AudioCategory> categories = new Dictionary<string, AudioCategory>();

        /// <summary>
        /// Creates the engine from the project's settings file (not read: the content is missing).
        /// </summary>
        public AudioEngine(string settingsFile)
        {
        }

        #region Methods

        /// <summary>
        /// Advances the engine one frame (nothing plays).
        /// </summary>
        public void Update()
        {
        }

        /// <summary>
        /// Gets a sound category by name; the same category each time.
        /// </summary>
        public AudioCategory GetCategory(string name)
        {
            AudioCategory category;
            if (!categories.TryGetValue(name, out category))
            {
                category = new AudioCategory();
                categories.Add(name, category);
            }
            return category;
        }

        /// <summary>
        /// Sets a global variable of the project (no sound reads it).
        /// </summary>
        public void SetGlobalVariable(string name, float value)
        {
        }

        /// <summary>
        /// Releases the engine.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
