// Stand-in for XNA Framework 3.1: XNA 3.1 is served by no registry and does not run on Linux (see README.md).
namespace Microsoft.Xna.Framework.Audio
{
    /// <summary>
    /// An XACT sound category; keeps its paused state.
    /// </summary>
    public class AudioCategory
    {
        #region Fields

        internal bool isPaused;

        #endregion

        #region Methods

        /// <summary>
        /// Pauses the category.
        /// </summary>
        public void Pause()
        {
            isPaused = true;
        }

        /// <summary>
        /// Resumes the category.
        /// </summary>
        public void Resume()
        {
            isPaused = false;
        }

        /// <summary>
        /// Sets the category's volume (0..1 and above).
        /// </summary>
        public void SetVolume(float volume)
        {
        }

        #endregion
    }
}
