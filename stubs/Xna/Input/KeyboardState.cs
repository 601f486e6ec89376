// Stand-in for XNA Framework 3.1: XNA 3.1 is served by no registry and does not run on Linux (see README.md).
namespace Microsoft.Xna.Framework.Input
{
    /// <summary>
    /// A snapshot of the keyboard.
    /// </summary>
    public struct KeyboardState
    {
        private ulong held;

        internal KeyboardState(ulong held)
        {
            this.held = held;
        }

        /// <summary>
        /// Whether the key is held.
        /// </summary>
        public bool IsKeyDown(Keys key)
        {
            return (held & (1UL << (int)key)) != 0;
        }

        /// <summary>
        /// Whether the key is not held.
        /// </summary>
        public bool IsKeyUp(Keys key)
        {
            return !IsKeyDown(key);
        }
    }
}
