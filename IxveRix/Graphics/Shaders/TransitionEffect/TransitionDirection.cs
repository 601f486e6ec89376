namespace IxveRix.Graphics.Shaders.TransitionEffect
{
    /// <summary>
    /// How a transition effect ends
    /// </summary>
    public enum TransitionDirection
    {
        /// <summary>
        /// Stays at its final state once complete, until switched off
        /// </summary>
        IN,
        /// <summary>
        /// Switches itself off once complete
        /// </summary>
        OUT
    }
}
