// Stand-in for XNA Framework 3.1 (Microsoft.Xna.Framework.Vector2): XNA 3.1 is served by no registry
// and does not run on Linux (see README.md). Only the members the code calls.
namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// A 2D vector (screen positions, sizes).
    /// </summary>
    public struct Vector2
    {
        #region Fields
        /// <summary>The x component.</summary>
        public float X;
        /// <summary>The y component.</summary>
        public float Y;
        #endregion

        #region Constructor
        /// <summary>
        /// Creates a vector from its components.
        /// </summary>
        public Vector2(float x, float y)
        {
            X = x;
            Y = y;
        }
        #endregion

        #region Constants
        /// <summary>(0, 0)</summary>
        public static Vector2 Zero { get { return new Vector2(0f, 0f); } }
        #endregion
    }
}
