using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace IxveRix.Input
{
    /// <summary>
    /// Polls the keyboard and the game pads once a frame, keeping the previous states for edge detection.
    /// </summary>
    public class InputHandler : GameComponent
    {
        #region Fields

        /// <summary>
        /// The keyboard's current and previous states.
        /// </summary>
        public KeyboardHandler KeyboardState;

        /// <summary>
        /// The game pads' current and previous states.
        /// </summary>
        public ButtonHandler ButtonHandler;

        /// <summary>
        /// The current states of the four game pads (the same array as ButtonHandler.GamePads).
        /// </summary>
        public GamePadState[] GamePads;

        #endregion

        /// <summary>
        /// Creates the input handler of the game.
        /// </summary>
        /// <param name="game">The game the component belongs to</param>
        public InputHandler(Game game)
            : base(game)
        {
            KeyboardState = new KeyboardHandler();
            ButtonHandler = new ButtonHandler();
            GamePads = ButtonHandler.GamePads;
        }

        /// <summary>
        /// Reads the devices for this frame.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            KeyboardState.Update();
            ButtonHandler.Update();

            base.Update(gameTime);
        }
    }
}
