namespace IxveRix.Graphics.Shaders.PostEffect
{
    /// <summary>
    /// Selects the shader of a post effect (SOBELEDGEFILTER..BLOOM are the indices the GraphicsEngine's post effects are kept at)
    /// </summary>
    public enum PostEffectType
    {
        /// <summary>
        /// Sobel edge filter
        /// </summary>
        SOBELEDGEFILTER,
        /// <summary>
        /// Anti-aliasing
        /// </summary>
        ANTIALIASING,
        /// <summary>
        /// Night time colouring
        /// </summary>
        NIGHTTIME,
        /// <summary>
        /// Negative
        /// </summary>
        NEGATIVE,
        /// <summary>
        /// Sharpen
        /// </summary>
        SHARPEN,
        /// <summary>
        /// Blur
        /// </summary>
        BLUR,
        /// <summary>
        /// Emboss
        /// </summary>
        EMBOSS,
        /// <summary>
        /// Grayscale
        /// </summary>
        GRAYSCALE,
        /// <summary>
        /// Chalk drawing
        /// </summary>
        CHALK,
        /// <summary>
        /// Wavy distortion
        /// </summary>
        WAVY,
        /// <summary>
        /// Bloom
        /// </summary>
        BLOOM,
        /// <summary>
        /// Motion blur
        /// </summary>
        MOTIONBLUR,
        /// <summary>
        /// No effect
        /// </summary>
        NONE
    }
}
