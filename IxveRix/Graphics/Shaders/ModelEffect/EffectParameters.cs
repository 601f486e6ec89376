using Microsoft.Xna.Framework.Graphics;

namespace IxveRix.Graphics.Shaders.ModelEffect
{
    /// <summary>
    /// The handles of a model shader's parameters, filled by the ModelEffectCustomMethods.FX_*_Init methods
    /// (the handles an effect does not use stay null)
    /// </summary>
    public struct EffectParameters
    {
        #region Matrices
        /// <summary>
        /// Matrices: world, world * view, world * view * projection, view
        /// </summary>
        public EffectParameter World, WorldView, WorldViewProj, View;

        /// <summary>
        /// Shadow matrices: light view * projection, world * light view * projection
        /// </summary>
        public EffectParameter LightViewProj, LightWorldViewProj;
        #endregion

        #region Lights and camera
        /// <summary>
        /// Global ambient colour and camera position
        /// </summary>
        public EffectParameter GlobalLightAmbient, CameraPosition;

        /// <summary>
        /// Per-light arrays (see EffectGlobals)
        /// </summary>
        public EffectParameter LightsType, LightsPosition, LightsDirection, LightsDiffuseColor, LightsSpecularColor, LightsAmbientColor,
            LightsAttenuationFactor, LightsCosPhiOver2, LightsCosThetaOver2, LightsFallOff;
        #endregion

        #region Material
        /// <summary>
        /// Material colours and specular exponent
        /// </summary>
        public EffectParameter MaterialDiffuseColor, MaterialSpecularColor, MaterialAmbientColor, MaterialSpecularPower, MaterialTintColor;
        #endregion

        #region Textures
        /// <summary>
        /// Base texture and normal map, with their tiling
        /// </summary>
        public EffectParameter TextureBase, TextureRepeatBase, TextureNormal, TextureRepeatNormalMap;

        /// <summary>
        /// Cel-shading ramps
        /// </summary>
        public EffectParameter TextureCelShadingDiffuse, TextureCelShadingSpecular, TextureCelShadingEdge;

        /// <summary>
        /// Shadow map and whether it is applied
        /// </summary>
        public EffectParameter TextureShadowMap, ApplyShadow;
        #endregion

        /// <summary>
        /// Accumulated game time (flag animation)
        /// </summary>
        public EffectParameter GameTime;
    }
}
