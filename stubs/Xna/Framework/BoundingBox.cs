// Stand-in for XNA Framework 3.1 (Microsoft.Xna.Framework.BoundingBox): XNA 3.1 is served by no registry
// and does not run on Linux (see README.md). Only the members the code calls.
namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// An axis-aligned box given by its two extreme corners.
    /// </summary>
    public struct BoundingBox
    {
        #region Fields
        /// <summary>The corner with the smallest coordinates.</summary>
        public Vector3 Min;
        /// <summary>The corner with the largest coordinates.</summary>
        public Vector3 Max;
        #endregion

        #region Constructor
        /// <summary>
        /// Creates a box from its two extreme corners.
        /// </summary>
        public BoundingBox(Vector3 min, Vector3 max)
        {
            Min = min;
            Max = max;
        }
        #endregion
    }
}
