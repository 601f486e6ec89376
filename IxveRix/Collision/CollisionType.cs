namespace IxveRix.Collision
{
    /// <summary>
    /// What a particle does when it hits a collision plane.
    /// </summary>
    public enum CollisionType
    {
        /// <summary>
        /// The particle bounces off the plane.
        /// </summary>
        CT_BOUNCE,

        /// <summary>
        /// The particle stops where it was before crossing the plane.
        /// </summary>
        CT_STICK
    }
}
