// Stand-in for XNA Framework 3.1 (Microsoft.Xna.Framework.GameTime): XNA 3.1 is served by no registry
// and does not run on Linux (see README.md). Only the members the code calls.
using System;

namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// Timing of the current frame (fixed step: every frame lasts Game.TargetElapsedTime).
    /// </summary>
    public class GameTime
    {
        /// <summary>Game time since the previous frame.</summary>
        public TimeSpan ElapsedGameTime { get; internal set; }
    }
}
