namespace IxveRix.Physics
{
    /// <summary>
    /// The shape a rigid body's moment of inertia is computed for.
    /// </summary>
    public enum RigidBodyShape
    {
        /// <summary>
        /// A sphere.
        /// </summary>
        SPHERICAL = 0,

        /// <summary>
        /// A cylinder.
        /// </summary>
        CYLINDRICAL = 1,

        /// <summary>
        /// A cube.
        /// </summary>
        CUBE = 2,

        /// <summary>
        /// Same as SPHERICAL.
        /// </summary>
        SPHERE = SPHERICAL,

        /// <summary>
        /// Same as SPHERICAL.
        /// </summary>
        Sphere = SPHERICAL,

        /// <summary>
        /// Same as SPHERICAL.
        /// </summary>
        BoundingSphere = SPHERICAL,

        /// <summary>
        /// Same as CUBE.
        /// </summary>
        AABB = CUBE
    }
}
