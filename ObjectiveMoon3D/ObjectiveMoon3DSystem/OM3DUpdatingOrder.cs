namespace GameEngine3D.ObjectiveMoon3DSystem
{
    /// <summary>
    /// Updating order of the game objects: the model index inside their loader.
    /// </summary>
    public enum OM3DUpdatingOrder
    {
        /// <summary>
        /// Shield item model (items loader).
        /// </summary>
        NAVIGATION = 3,
        /// <summary>
        /// Turret bullet enemy model (enemies loader).
        /// </summary>
        ENEMY = 8,
        /// <summary>
        /// Rocket launcher aim enemy model (enemies loader).
        /// </summary>
        ROCKET_LAUNCHER_AIM_ENEMY = 13,
        /// <summary>
        /// Rotating lasers enemy model (enemies loader).
        /// </summary>
        ROTATING_LASERS_ENEMY = 21
    }
}
