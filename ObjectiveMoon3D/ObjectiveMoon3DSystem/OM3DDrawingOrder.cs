namespace GameEngine3D.ObjectiveMoon3DSystem
{
    /// <summary>
    /// Drawing order of the game objects: the loader (GameEngine.Loaders) holding their models.
    /// </summary>
    public enum OM3DDrawingOrder
    {
        /// <summary>
        /// Enemies loader.
        /// </summary>
        ENEMY = (int)LoaderType.ENEMIES,
        /// <summary>
        /// Base order; the items loader is BASE - 1.
        /// </summary>
        BASE = (int)LoaderType.ITEMS + 1
    }
}
