// Stand-in for XNA Framework 3.1: XNA 3.1 is served by no registry and does not run on Linux (see README.md).
namespace Microsoft.Xna.Framework.Input
{
    /// <summary>
    /// A snapshot of a game pad.
    /// </summary>
    public struct GamePadState
    {
        #region Fields

        private Buttons buttons;
        private bool isConnected;

        #endregion

        internal GamePadState(Buttons buttons, bool isConnected)
        {
            this.buttons = buttons;
            this.isConnected = isConnected;
        }

        #region Properties

        /// <summary>
        /// Whether the pad is connected.
        /// </summary>
        public bool IsConnected
        {
            get { return isConnected; }
        }

        /// <summary>
        /// The thumbstick positions (full deflection for each held thumbstick direction).
        /// </summary>
        public GamePadThumbSticks ThumbSticks
        {
            get { return new GamePadThumbSticks(buttons); }
        }

        /// <summary>
        /// The trigger positions (1 for a held trigger).
        /// </summary>
        public GamePadTriggers Triggers
        {
            get { return new GamePadTriggers(buttons); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Whether the button is held.
        /// </summary>
        public bool IsButtonDown(Buttons button)
        {
            return (buttons & button) == button;
        }

        /// <summary>
        /// Whether the button is not held.
        /// </summary>
        public bool IsButtonUp(Buttons button)
        {
            return !IsButtonDown(button);
        }

        #endregion
    }
}
