using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using IxveRix.GameSystem;

namespace IxveRix.GameHelpers
{
    /// <summary>
    /// Global helpers: time step, identity matrix, random numbers and screen sizes.
    /// </summary>
    public static class Utility
    {
        #region Time

        /// <summary>
        /// One sixtieth of a second, the fixed frame time.
        /// </summary>
        public const float OneOverSixty = 1.0f / 60.0f;

        /// <summary>
        /// The time step of the current frame in seconds (set by the game engine every frame).
        /// </summary>
        public static float ElapsedTime = OneOverSixty;

        #endregion

        /// <summary>
        /// The identity matrix, as a field so that it can be passed by reference.
        /// </summary>
        public static Matrix IdMatrix = Matrix.Identity;

        #region Random Numbers

        static Random random = new Random(0);

        /// <summary>
        /// Returns a random number between min and max.
        /// </summary>
        public static float GetRandomFloat(float min, float max)
        {
            return min + (float)random.NextDouble() * (max - min);
        }

        /// <summary>
        /// Writes into result a vector whose components are random numbers between those of min and max.
        /// </summary>
        public static void GetRandomVector3(ref Vector3 min, ref Vector3 max, ref Vector3 result)
        {
            result.X = GetRandomFloat(min.X, max.X);
            result.Y = GetRandomFloat(min.Y, max.Y);
            result.Z = GetRandomFloat(min.Z, max.Z);
        }

        #endregion

        #region Screen

        /// <summary>
        /// Returns the rectangle centred in the viewport that covers percent of its width and height.
        /// </summary>
        public static Rectangle GetTitleSafeArea(GraphicsDevice device, float percent)
        {
            Viewport viewport = device.Viewport;
            int width = (int)(viewport.Width * percent);
            int height = (int)(viewport.Height * percent);
            return new Rectangle(viewport.X + (viewport.Width - width) / 2, viewport.Y + (viewport.Height - height) / 2, width, height);
        }

        /// <summary>
        /// Scales a sprite size given for a 1920x1080 back buffer to the current back buffer.
        /// </summary>
        public static void ComputeSpriteDimensionAccordingToBackBuffer(int width1080, int height1080, ref int width, ref int height)
        {
            width = ComputeSpriteDimensionAccordingToBackBufferWidth(width1080);
            height = ComputeSpriteDimensionAccordingToBackBufferHeight(height1080);
        }

        /// <summary>
        /// Scales a horizontal length given for a 1920 pixels wide back buffer to the current back buffer.
        /// </summary>
        public static int ComputeSpriteDimensionAccordingToBackBufferWidth(int width1080)
        {
            return (int)(width1080 * GameEngine.BBWidthRatio + 0.5f);
        }

        /// <summary>
        /// Scales a vertical length given for a 1080 pixels high back buffer to the current back buffer.
        /// </summary>
        public static int ComputeSpriteDimensionAccordingToBackBufferHeight(int height1080)
        {
            return (int)(height1080 * GameEngine.BBHeightRatio + 0.5f);
        }

        #endregion
    }
}
