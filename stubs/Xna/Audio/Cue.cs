// Stand-in for XNA Framework 3.1: XNA 3.1 is served by no registry and does not run on Linux (see README.md).
using System;

namespace Microsoft.Xna.Framework.Audio
{
    /// <summary>
    /// A cue of a sound bank; playing it writes "sound: NAME" to standard output.
    /// </summary>
    public class Cue : IDisposable
    {
        #region Fields

        private string name;
        private bool isPlaying;
        private bool isStopped;

        #endregion

        internal Cue(string name)
        {
            this.name = name;
        }

        #region Properties

        /// <summary>
        /// Whether the cue is playing (a started cue plays until stopped).
        /// </summary>
        public bool IsPlaying
        {
            get { return isPlaying; }
        }

        /// <summary>
        /// Whether the cue was stopped.
        /// </summary>
        public bool IsStopped
        {
            get { return isStopped; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Starts the cue.
        /// </summary>
        public void Play()
        {
            isPlaying = true;
            isStopped = false;
            Console.Out.WriteLine("sound: " + name);
        }

        /// <summary>
        /// Stops the cue.
        /// </summary>
        public void Stop(AudioStopOptions options)
        {
            isPlaying = false;
            isStopped = true;
        }

        /// <summary>
        /// Releases the cue (it stops).
        /// </summary>
        public void Dispose()
        {
            Stop(AudioStopOptions.Immediate);
        }

        #endregion
    }
}
