using Microsoft.Xna.Framework.Input;

namespace IxveRix.Input
{
    /// <summary>
    /// Keyboard state of this frame and of the previous one.
    /// </summary>
    public class KeyboardHandler
    {
        #region Fields

        private KeyboardState currentState;
        private KeyboardState previousState;

        #endregion

        /// <summary>
        /// Reads the keyboard, keeping the last state as the previous one.
        /// </summary>
        public void Update()
        {
            previousState = currentState;
            currentState = Keyboard.GetState();
        }

        /// <summary>
        /// Whether the key is down in this frame.
        /// </summary>
        public bool IsKeyDown(Keys key)
        {
            return currentState.IsKeyDown(key);
        }

        /// <summary>
        /// Whether the key is down in this frame and was down in the previous one.
        /// </summary>
        public bool IsHoldingKey(Keys key)
        {
            return currentState.IsKeyDown(key) && previousState.IsKeyDown(key);
        }

        /// <summary>
        /// Whether the key went down in this frame (down now, up in the previous frame).
        /// </summary>
        public bool WasKeyPressed(Keys key)
        {
            return currentState.IsKeyDown(key) && previousState.IsKeyUp(key);
        }
    }
}
