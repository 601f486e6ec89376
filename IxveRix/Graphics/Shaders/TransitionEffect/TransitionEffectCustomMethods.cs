using Microsoft.Xna.Framework.Graphics;

namespace IxveRix.Graphics.Shaders.TransitionEffect
{
    public static class TransitionEffectCustomMethods
    {
        #region Effects        
        /// <summary>
        /// This method sets colorized picture to black and white picture.
        /// </summary>
        public static void TRANSFX_RegularToGrayscale(ref Effect effect)
        {
            effect.Parameters["g_elapsedTime"].SetValue(EffectGlobals.transitionEffectElapsedTime);
        }
        /// <summary>
        /// This method sets black and white picture to colorized picture.
        /// </summary>
        public static void TRANSFX_GrayscaleToRegular(ref Effect effect)
        {
            effect.Parameters["g_elapsedTime"].SetValue(EffectGlobals.transitionEffectElapsedTime);
        }
        /// <summary>
        /// This method sets the picture and the pictures bluriness increased.
        /// </summary>
        public static void TRANSFX_BlurIn(ref Effect effect)
        {
            effect.Parameters["g_elapsedTime"].SetValue(EffectGlobals.transitionEffectElapsedTime);
        }
        /// <summary>
        /// This method sets the picture and the pictures bluriness decreased.
        /// </summary>
        public static void TRANSFX_BlurOut(ref Effect effect)
        {
            effect.Parameters["g_elapsedTime"].SetValue(EffectGlobals.transitionEffectElapsedTime);
        }        
        /// <summary>
        /// This method sets daytime pictures to night time pictures.
        /// </summary>
        public static void TRANSFX_RegularToNightTime(ref Effect effect)
        {
            effect.Parameters["g_elapsedTime"].SetValue(EffectGlobals.transitionEffectElapsedTime);
        }
        /// <summary>
        /// This method sets night time picture to day time picture.
        /// </summary>
        public static void TRANSFX_NightTimeToRegular(ref Effect effect)
        {
            effect.Parameters["g_elapsedTime"].SetValue(EffectGlobals.transitionEffectElapsedTime);
        }
        #endregion

        internal delegate void methodDelegate(
                ref Effect effect);
    }
}
