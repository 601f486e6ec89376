// Stand-in for XNA Framework 3.1: XNA 3.1 is served by no registry and does not run on Linux (see README.md).
namespace Microsoft.Xna.Framework.Input
{
    /// <summary>
    /// The positions of a game pad's triggers, 0..1.
    /// </summary>
    public struct GamePadTriggers
    {
        private float left;
        private float right;

        internal GamePadTriggers(Buttons held)
        {
            left = (held & Buttons.LeftTrigger) != 0 ? 1.0f : 0.0f;
            right = (held & Buttons.RightTrigger) != 0 ? 1.0f : 0.0f;
        }

        /// <summary>
        /// The left trigger.
        /// </summary>
        public float Left
        {
            get { return left; }
        }

        /// <summary>
        /// The right trigger.
        /// </summary>
        public float Right
        {
            get { return right; }
        }
    }
}
