// Stand-in for XNA Framework 3.1 (Microsoft.Xna.Framework.Vector4): XNA 3.1 is served by no registry
// and does not run on Linux (see README.md). Only the members the code calls.
namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// A 4D vector (colours and positions handed to effects).
    /// </summary>
    public struct Vector4
    {
        #region Fields
        /// <summary>The x component.</summary>
        public float X;
        /// <summary>The y component.</summary>
        public float Y;
        /// <summary>The z component.</summary>
        public float Z;
        /// <summary>The w component.</summary>
        public float W;
        #endregion

        #region Constructors
        /// <summary>
        /// Creates a vector from its components.
        /// </summary>
        public Vector4(float x, float y, float z, float w)
        {
            X = x;
            Y = y;
            Z = z;
            W = w;
        }

        /// <summary>
        /// Creates a vector from a Vector3 and a w component.
        /// </summary>
        public Vector4(Vector3 value, float w)
            : this(value.X, value.Y, value.Z, w)
        {
        }
        #endregion
    }
}
