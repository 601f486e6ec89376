namespace IxveRix.Graphics.Shaders.ModelEffect
{
    /// <summary>
    /// Selects the shader a model is drawn with; the engine members are indices into the GraphicsEngine's model effects,
    /// the game's names are aliases of them.
    /// </summary>
    public enum ModelEffectType
    {
        /// <summary>
        /// Unlit, textured.
        /// </summary>
        BASIC,
        /// <summary>
        /// Per-pixel Phong lighting.
        /// </summary>
        PHONG,
        /// <summary>
        /// Per-pixel lighting with a normal map.
        /// </summary>
        NORMALMAPPING,
        /// <summary>
        /// Cel shading.
        /// </summary>
        CELSHADING,
        /// <summary>
        /// Cel shading with a normal map.
        /// </summary>
        NORMALMAPPINGCELSHADING,
        /// <summary>
        /// Depth pass into the shadow map.
        /// </summary>
        SHADOWMAPPING,
        /// <summary>
        /// Lit, animated flag.
        /// </summary>
        FLAGANIMATION,

        /// <summary>
        /// The game's name for BASIC.
        /// </summary>
        NO_LIGHTING = BASIC,
        /// <summary>
        /// The game's name for PHONG.
        /// </summary>
        PER_PIXEL_LIGHTING = PHONG,
        /// <summary>
        /// The game's name for NORMALMAPPING.
        /// </summary>
        FORWARD_RENDERING_NORMAL_MAPPING = NORMALMAPPING,
        /// <summary>
        /// The game's name for NORMALMAPPINGCELSHADING.
        /// </summary>
        CARTOON_NORMAL_MAPPING = NORMALMAPPINGCELSHADING,
        /// <summary>
        /// The game's name for NORMALMAPPING, the lit shader that receives the shadow map.
        /// </summary>
        Shadows_Projective = NORMALMAPPING
    }
}
