// Stand-in for XNA Framework 3.1: XNA 3.1 is served by no registry and does not run on Linux (see README.md).
namespace Microsoft.Xna.Framework.Input
{
    /// <summary>
    /// The positions of a game pad's thumbsticks, each axis in -1..1 (up is +Y).
    /// </summary>
    public struct GamePadThumbSticks
    {
        private Vector2 left;
        private Vector2 right;

        internal GamePadThumbSticks(Buttons held)
        {
            left = new Vector2(Axis(held, Buttons.LeftThumbstickRight, Buttons.LeftThumbstickLeft),
                Axis(held, Buttons.LeftThumbstickUp, Buttons.LeftThumbstickDown));
            right = new Vector2(Axis(held, Buttons.RightThumbstickRight, Buttons.RightThumbstickLeft),
                Axis(held, Buttons.RightThumbstickUp, Buttons.RightThumbstickDown));
        }

        private static float Axis(Buttons held, Buttons plus, Buttons minus)
        {
            return ((held & plus) != 0 ? 1.0f : 0.0f) - ((held & minus) != 0 ? 1.0f : 0.0f);
        }

        /// <summary>
        /// The left thumbstick.
        /// </summary>
        public Vector2 Left
        {
            get { return left; }
        }

        /// <summary>
        /// The right thumbstick.
        /// </summary>
        public Vector2 Right
        {
            get { return right; }
        }
    }
}
