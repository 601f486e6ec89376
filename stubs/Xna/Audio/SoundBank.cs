// Stand-in for XNA Framework 3.1: XNA 3.1 is served by no registry and does not run on Linux (see README.md).
using System;

namespace Microsoft.Xna.Framework.Audio
{
    /// <summary>
    /// An XACT sound bank: gives cues by name.
    /// </summary>
    public class SoundBank : IDisposable
    {
        /// <summary>
        /// Loads the sound bank file (not read: the content is missing).
        /// </summary>
        public SoundBank(AudioEngine audioEngine, string filename)
        {
        }

        #region Methods

        /// <summary>
        /// Gets a new, not yet played cue.
        /// </summary>
        public Cue GetCue(string name)
        {
            return new Cue(name);
        }

        /// <summary>
        /// Releases the sound bank.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
