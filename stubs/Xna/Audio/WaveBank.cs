// Stand-in for XNA Framework 3.1: XNA 3.1 is served by no registry and does not run on Linux (see README.md).
using System;

namespace Microsoft.Xna.Framework.Audio
{
    /// <summary>
    /// An XACT wave bank (holds no waves).
    /// </summary>
    public class WaveBank : IDisposable
    {
        /// <summary>
        /// Loads the wave bank file (not read: the content is missing).
        /// </summary>
        public WaveBank(AudioEngine audioEngine, string nonStreamingWaveBankFilename)
        {
        }

        /// <summary>
        /// Releases the wave bank.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
