namespace IxveRix.GameStates
{
    /// <summary>
    /// High-score data of one level: its lock and, per scoreboard (difficulty), the best names and times.
    /// </summary>
    public class LevelData
    {
        /// <summary>
        /// Whether the level is still locked (not reached yet).
        /// </summary>
        public bool Locked;

        /// <summary>
        /// Gamer names per scoreboard, best first (null for an empty entry).
        /// </summary>
        public string[][] Names;

        /// <summary>
        /// Times left on the clock per scoreboard, matching Names.
        /// </summary>
        public float[][] Times;
    }
}
