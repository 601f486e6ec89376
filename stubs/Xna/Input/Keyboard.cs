// Stand-in for XNA Framework 3.1: XNA 3.1 is served by no registry and does not run on Linux (see README.md).
namespace Microsoft.Xna.Framework.Input
{
    /// <summary>
    /// The keyboard, following the input feed.
    /// </summary>
    public static class Keyboard
    {
        /// <summary>
        /// Gets the state of the keyboard in the current frame.
        /// </summary>
        public static KeyboardState GetState()
        {
            return new KeyboardState(InputFeed.HeldKeys);
        }
    }
}
