using Microsoft.Xna.Framework.Graphics;

namespace IxveRix.Graphics.Shaders.PostEffect
{
    /// <summary>
    /// The methods setting the parameters of each post effect before it is applied
    /// </summary>
    public static class PostEffectCustomMethods
    {
        #region Effects
        /// <summary>
        /// The Sobel edge filter takes no engine value.
        /// </summary>
        public static void POSTFX_SobelEdgeFilter(ref Effect effect)
        {
        }
        /// <summary>
        /// The anti-aliasing filter takes no engine value.
        /// </summary>
        public static void POSTFX_AntiAliasing(ref Effect effect)
        {
        }
        /// <summary>
        /// The night time colouring takes no engine value.
        /// </summary>
        public static void POSTFX_NightTime(ref Effect effect)
        {
        }
        /// <summary>
        /// The negative picture takes no engine value.
        /// </summary>
        public static void POSTFX_Negative(ref Effect effect)
        {
        }
        /// <summary>
        /// The sharpen filter takes no engine value.
        /// </summary>
        public static void POSTFX_Sharpen(ref Effect effect)
        {
        }
        /// <summary>
        /// The blur filter takes no engine value.
        /// </summary>
        public static void POSTFX_Blur(ref Effect effect)
        {
        }
        /// <summary>
        /// The emboss filter takes no engine value.
        /// </summary>
        public static void POSTFX_Emboss(ref Effect effect)
        {
        }
        /// <summary>
        /// The grayscale picture takes no engine value.
        /// </summary>
        public static void POSTFX_Grayscale(ref Effect effect)
        {
        }
        /// <summary>
        /// The chalk drawing takes no engine value.
        /// </summary>
        public static void POSTFX_Chalk(ref Effect effect)
        {
        }
        /// <summary>
        /// This method sets the game time the wavy distortion moves with.
        /// </summary>
        public static void POSTFX_Wavy(ref Effect effect)
        {
            effect.Parameters["g_fGameTime"].SetValue(EffectGlobals.gameTime);
        }
        /// <summary>
        /// The bloom takes no engine value (its strength is the GraphicsEngine's overlay alpha, EffectGlobals.BloomFactor).
        /// </summary>
        public static void POSTFX_Bloom(ref Effect effect)
        {
        }
        /// <summary>
        /// The motion blur takes no engine value (its strength is the GraphicsEngine's overlay alpha, EffectGlobals.BlurFactor).
        /// </summary>
        public static void POSTFX_MotionBlur(ref Effect effect)
        {
        }
        #endregion

        internal delegate void methodDelegate(
                ref Effect effect);
    }
}
