using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace IxveRix.Input
{
    /// <summary>
    /// Game pad states of the four players in this frame and in the previous one.
    /// </summary>
    public class ButtonHandler
    {
        #region Fields

        /// <summary>
        /// Current state of each player's game pad, indexed by (int)PlayerIndex.
        /// </summary>
        public GamePadState[] GamePads;

        private GamePadState[] previousGamePads;

        #endregion

        /// <summary>
        /// Creates the handler with no pad read yet.
        /// </summary>
        public ButtonHandler()
        {
            GamePads = new GamePadState[4];
            previousGamePads = new GamePadState[4];
        }

        /// <summary>
        /// Reads the four game pads, keeping the last states as the previous ones.
        /// </summary>
        public void Update()
        {
            for (int i = 0; i < GamePads.Length; i++)
            {
                previousGamePads[i] = GamePads[i];
                GamePads[i] = GamePad.GetState((PlayerIndex)i);
            }
        }

        /// <summary>
        /// Whether the button went down in this frame on the player's pad (down now, up in the previous frame).
        /// </summary>
        /// <param name="playerIndex">Index of the player's pad (0-3)</param>
        /// <param name="button">The button</param>
        public bool WasButtonPressed(int playerIndex, Buttons button)
        {
            return GamePads[playerIndex].IsButtonDown(button) && previousGamePads[playerIndex].IsButtonUp(button);
        }
    }
}
