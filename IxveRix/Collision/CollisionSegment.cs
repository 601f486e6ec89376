using Microsoft.Xna.Framework;

namespace IxveRix.Collision
{
    /// <summary>
    /// One edge of a collision outline, between two vertices of the CollisionData, with its outward normal.
    /// </summary>
    public struct CollisionSegment
    {
        /// <summary>
        /// Index of the first vertex in CollisionData.Vertices.
        /// </summary>
        public short V0;

        /// <summary>
        /// Index of the second vertex in CollisionData.Vertices.
        /// </summary>
        public short V1;

        /// <summary>
        /// The outward normal of the segment (unit length, in the XY plane).
        /// </summary>
        public Vector3 Normal;

        /// <summary>
        /// Creates a segment.
        /// </summary>
        public CollisionSegment(short v0, short v1, Vector3 normal)
        {
            V0 = v0;
            V1 = v1;
            Normal = normal;
        }
    }
}
