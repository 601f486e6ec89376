using Microsoft.Xna.Framework;

namespace IxveRix.Collision.CollisionHelpers
{
    /// <summary>
    /// Represents a plane specifically for collision detection i.e. object physics and collision handling.
    /// </summary>
    public struct CollisionPlane
    {
        /// <summary>
        /// A point on the plane
        /// </summary>
        public Vector3 Point;

        /// <summary>
        /// The normal of the plane
        /// </summary>
        public Vector3 Normal;

        /// <summary>
        /// The amount of bounciness the plane has. Also known as e.
        /// </summary>
        public float CoefficientOfRestitution; 

        /// <summary>
        /// The collision type of the plane if there was a collision
        /// </summary>
        public CollisionType CollisionType; 

        /// <summary>
        /// Constructor for the CollisionPlane structure
        /// </summary>
        /// <param name="point">The point on the plane</param>
        /// <param name="normal">The normal of the plane</param>
        /// <param name="coefficientOfRestitution">The amount of bounciness the plane has. Also known as e.</param>
        /// <param name="collisionType">The collision type of the plane if there was a collision</param>
        public CollisionPlane(Vector3 point, Vector3 normal, float coefficientOfRestitution, CollisionType collisionType)
        {
            this.Point = point;
            this.Normal = normal;
            this.CoefficientOfRestitution = coefficientOfRestitution;
            this.CollisionType = collisionType;
        }
    }
}
