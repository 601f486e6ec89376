using Microsoft.Xna.Framework;

namespace IxveRix.Physics
{
    /// <summary>
    /// Holds the information about a force
    /// </summary>
    public struct Force
    {
        /// <summary>
        /// Determines the position of the force
        /// </summary>
        internal Vector3 position;

        /// <summary>
        /// Determines the force applied i.e. direction multiplied by a given magnitude
        /// </summary>
        internal Vector3 force;


        /// <summary>
        /// A constructor for the Force structure
        /// </summary>
        /// <param name="position">The position vector of the force</param>
        /// <param name="direction">The direction vector of the force</param>
        /// <param name="magnitude">The magnitude of the force</param>
        public Force(Vector3 position, Vector3 direction, float magnitude)
        {
            this.position = position;
            Vector3.Multiply(ref direction, magnitude, out this.force);
            if (float.IsNaN(this.force.X))
                this.force = Vector3.Zero;
        }
    }
}
