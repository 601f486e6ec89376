// Stand-in for XNA Framework 3.1 (Microsoft.Xna.Framework.MathHelper): XNA 3.1 is served by no registry
// and does not run on Linux (see README.md). Only the members the code calls.
using System;

namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// Common math constants and helpers.
    /// </summary>
    public static class MathHelper
    {
        /// <summary>2 Pi.</summary>
        public const float TwoPi = 2f * MathF.PI;

        /// <summary>Degrees to radians.</summary>
        public static float ToRadians(float degrees)
        {
            return degrees * (MathF.PI / 180f);
        }

        /// <summary>Radians to degrees.</summary>
        public static float ToDegrees(float radians)
        {
            return radians * (180f / MathF.PI);
        }

        /// <summary>The value restricted to [min, max].</summary>
        public static float Clamp(float value, float min, float max)
        {
            value = (value > max) ? max : value;
            return (value < min) ? min : value;
        }
    }
}
