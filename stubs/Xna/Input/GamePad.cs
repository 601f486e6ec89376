// Stand-in for XNA Framework 3.1: XNA 3.1 is served by no registry and does not run on Linux (see README.md).
namespace Microsoft.Xna.Framework.Input
{
    /// <summary>
    /// The game pads: player one's follows the input feed (unplugged on GamePad.Disconnected lines), the others are not connected.
    /// </summary>
    public static class GamePad
    {
        #region Methods

        /// <summary>
        /// Gets the state of a player's game pad in the current frame.
        /// </summary>
        public static GamePadState GetState(PlayerIndex playerIndex)
        {
            if (playerIndex == PlayerIndex.One && !InputFeed.PadUnplugged)
                return new GamePadState(InputFeed.HeldButtons, true);
            return new GamePadState();
        }

        /// <summary>
        /// Sets the vibration motors (nothing vibrates); true when the pad is connected.
        /// </summary>
        public static bool SetVibration(PlayerIndex playerIndex, float leftMotor, float rightMotor)
        {
            return playerIndex == PlayerIndex.One;
        }

        #endregion
    }
}
