// Stand-in for XNA Framework 3.1 (Microsoft.Xna.Framework.BoundingSphere): XNA 3.1 is served by no registry
// and does not run on Linux (see README.md). Only the members the code calls.
namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// A sphere given by its centre and radius.
    /// </summary>
    public struct BoundingSphere
    {
        #region Fields
        /// <summary>The centre.</summary>
        public Vector3 Center;
        /// <summary>The radius.</summary>
        public float Radius;
        #endregion
    }
}
