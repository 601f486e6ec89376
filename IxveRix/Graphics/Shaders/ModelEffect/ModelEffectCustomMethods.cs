/*
 * Connects compiled shader effects to shared scene state through one trio of static methods per
 * shader family. Each Init method looks up the effect's parameters by their shader-side names and
 * stores the handles in an EffectParameters record. The matching Common and PerMesh methods later
 * read values from the static EffectGlobals and write them through those stored handles. Init must
 * therefore run on an effect before either of its setters. EffectGlobals must hold current values
 * when a setter runs, because the setters copy whatever is there at that moment.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace IxveRix.Graphics.Shaders.ModelEffect
{
    /// <summary>
    /// Holds no state of its own; every method works on the EffectParameters passed in or carried
    /// by a ModelEffect, and on the static EffectGlobals. Families are matched by name prefix only,
    /// so pairing an Init with another family's setters is not caught here; it shows up when a
    /// setter reaches a handle that Init never filled.
    /// </summary>
    public static class ModelEffectCustomMethods
    {
        /// <summary>
        /// Common and PerMesh methods all match this signature, so a caller can hold them as
        /// methodDelegate values and call them without knowing the family. Init methods take an
        /// Effect and the EffectParameters record instead, so they do not fit this delegate.
        /// </summary>
        internal delegate void methodDelegate(ref ModelEffect effect);

        /// <summary>
        /// Binds only four handles, using names without the g_ prefix that the other families use.
        /// Every other field of effectParameters keeps whatever it held before. Running the
        /// lighting setters on this record would therefore reach handles this method never set.
        /// </summary>
        public static void FX_BasicEffect_Init(Effect effect, ref EffectParameters effectParameters)
        {
            // An EffectParameterCollection lookup by a name the compiled effect does not declare
            // gives back null rather than throwing. The failure then appears later, when a setter
            // calls SetValue on that handle, not here.
            effectParameters.GlobalLightAmbient     = effect.Parameters["ColorGlobalAmbient"];
            effectParameters.MaterialTintColor      = effect.Parameters["g_MatTint"];
            effectParameters.WorldViewProj          = effect.Parameters["WorldViewProj"];
            // The base texture handle is stored in the same TextureBase field that the other
            // families use under the name g_baseTexture. PerMesh code can then fill it the same
            // way whichever shader it came from.
            effectParameters.TextureBase            = effect.Parameters["Texture"];
        }
        /// <summary>
        /// Pushes only the global ambient colour; it sets no lights, camera or shadow values for
        /// this family.
        /// </summary>
        public static void FX_BasicEffect_Common(ref ModelEffect effect)
        {
            // Copies the current ambient colour from EffectGlobals into the effect. A later change
            // to EffectGlobals reaches the shader only if this method runs again.
            effect.effectParameters.GlobalLightAmbient.SetValue(EffectGlobals.colorGlobalAmbient);
        }
        /// <summary>
        /// Writes the per-object values for the basic effect: the combined transform, the tint and
        /// the base texture.
        /// </summary>
        public static void FX_BasicEffect_PerMesh(ref ModelEffect effect)
        {
            // The combined matrix is taken ready-made from EffectGlobals.worldViewProj; nothing
            // here multiplies matrices. The caller must refresh that field for each mesh before
            // this call, or the mesh is drawn with the previous object's transform.
            effect.effectParameters.WorldViewProj.SetValue(EffectGlobals.worldViewProj);
            effect.effectParameters.MaterialTintColor.SetValue(EffectGlobals.materialTintColor);
            // The texture global is cast to Texture, so it goes to SetValue as a Texture.
            effect.effectParameters.TextureBase.SetValue((Texture)EffectGlobals.textureBase);
        }

        /// <summary>
        /// Binds the full lighting set: global ambient, per-light data, camera, shadow map, base
        /// texture, material and transforms. The normal-mapping, cel-shading and flag families
        /// repeat this same list and add their own entries. A renamed shader variable must
        /// therefore be changed in each Init that names it.
        /// </summary>
        public static void FX_PhongLighting_Init(Effect effect, ref EffectParameters effectParameters)
        {   
            // The ambient colour is bound under g_GlobalLightAmbient here, while the basic effect
            // binds it as ColorGlobalAmbient. Both land in the same GlobalLightAmbient field.
            effectParameters.GlobalLightAmbient             = effect.Parameters["g_GlobalLightAmbient"];
            effectParameters.LightsType                     = effect.Parameters["g_LightType"];
            effectParameters.LightsPosition                 = effect.Parameters["g_LightPos"];
            effectParameters.LightsDirection                = effect.Parameters["g_LightDir"];
            effectParameters.LightsDiffuseColor             = effect.Parameters["g_LightDiff"];
            effectParameters.LightsSpecularColor            = effect.Parameters["g_LightSpec"];
            effectParameters.LightsAmbientColor             = effect.Parameters["g_LightAmbi"];
            effectParameters.LightsAttenuationFactor        = effect.Parameters["g_LightsAttFactor"];
            // These two light values are bound and later copied as they stand; nothing in this
            // class converts or computes them.
            effectParameters.LightsCosPhiOver2              = effect.Parameters["g_cos_phiover2"];
            effectParameters.LightsCosThetaOver2            = effect.Parameters["g_cos_thetaover2"];
            effectParameters.LightsFallOff                  = effect.Parameters["g_Falloff"];
            effectParameters.View                           = effect.Parameters["g_mView"];
            effectParameters.CameraPosition                 = effect.Parameters["g_vEye"];
            // Shadow inputs come as a group: the shadow-map texture, the light's view-projection
            // matrix and a flag. All three are filled together by the Common method.
            effectParameters.TextureShadowMap               = effect.Parameters["g_shadowMapTexture"];
            effectParameters.LightViewProj                  = effect.Parameters["g_mLightViewProj"];
            effectParameters.ApplyShadow                    = effect.Parameters["g_bApplyShadow"];
            effectParameters.TextureBase                    = effect.Parameters["g_baseTexture"];
            // The repeat factor is bound beside the base texture. PerMesh sets both, so the two
            // stay in step for each mesh.
            effectParameters.TextureRepeatBase              = effect.Parameters["g_fBaseTextureRepeat"];
            effectParameters.MaterialDiffuseColor           = effect.Parameters["g_MatDiff"];
            effectParameters.MaterialSpecularColor          = effect.Parameters["g_MatSpec"];
            effectParameters.MaterialAmbientColor           = effect.Parameters["g_MatAmbi"];
            effectParameters.MaterialSpecularPower          = effect.Parameters["g_fSpecularExponent"];
            effectParameters.MaterialTintColor              = effect.Parameters["g_MatTint"];
            // All three transform products (world, world-view, world-view-projection) are bound
            // separately. The shader receives each one as given and does not derive one from
            // another.
            effectParameters.World                          = effect.Parameters["g_mWorld"];
            effectParameters.WorldView                      = effect.Parameters["g_mWorldView"];
            effectParameters.WorldViewProj                  = effect.Parameters["g_mWorldViewProj"];
        }
        /// <summary>
        /// Writes the values shared by every mesh drawn with this effect: lights, camera and shadow
        /// data. PerMesh writes none of these, so they hold from one mesh to the next until this
        /// method runs again.
        /// </summary>
        public static void FX_PhongLighting_Common(ref ModelEffect effect)
        {
            // Each SetValue writes a separate parameter, so the order of these calls does not
            // change the result. The values take effect when the effect's pass is next applied.
            effect.effectParameters.GlobalLightAmbient.SetValue(EffectGlobals.colorGlobalAmbient);
            effect.effectParameters.LightsType.SetValue(EffectGlobals.lightsType);
            effect.effectParameters.LightsPosition.SetValue(EffectGlobals.lightsPosition);
            effect.effectParameters.LightsDirection.SetValue(EffectGlobals.lightsDirection);
            effect.effectParameters.LightsDiffuseColor.SetValue(EffectGlobals.lightsDiffuseColor);
            effect.effectParameters.LightsSpecularColor.SetValue(EffectGlobals.lightsSpecularColor);
            effect.effectParameters.LightsAmbientColor.SetValue(EffectGlobals.lightsAmbientColor);
            effect.effectParameters.LightsAttenuationFactor.SetValue(EffectGlobals.lightsAttenuationFactor);
            effect.effectParameters.LightsCosPhiOver2.SetValue(EffectGlobals.lightsCosPhiOver2);
            effect.effectParameters.LightsCosThetaOver2.SetValue(EffectGlobals.lightsCosThetaOver2);
            effect.effectParameters.LightsFallOff.SetValue(EffectGlobals.lightsFallOff);
            // View and camera position are set here with the lights rather than per mesh. A camera
            // move is picked up only after this method runs again.
            effect.effectParameters.View.SetValue(EffectGlobals.view);
            effect.effectParameters.CameraPosition.SetValue(EffectGlobals.cameraPosition);
            // The shadow map is cast to Texture like the base texture. ApplyShadow below is set in
            // the same call, so a caller that turns shadows off in EffectGlobals still has this
            // texture bound.
            effect.effectParameters.TextureShadowMap.SetValue((Texture)EffectGlobals.textureShadowMap);
            effect.effectParameters.LightViewProj.SetValue(EffectGlobals.lightViewProj);
            effect.effectParameters.ApplyShadow.SetValue(EffectGlobals.applyShadow);
        }
        /// <summary>
        /// Writes the material, base texture and transform values that can differ from mesh to
        /// mesh. It should follow Common for the same effect, with EffectGlobals already holding
        /// this mesh's material and matrices.
        /// </summary>
        public static void FX_PhongLighting_PerMesh(ref ModelEffect effect)
        {
            // The base texture and its repeat factor come first, then the four material terms and
            // tint, then the three matrices. All of them are read straight from EffectGlobals.
            effect.effectParameters.TextureBase.SetValue((Texture)EffectGlobals.textureBase);
            effect.effectParameters.TextureRepeatBase.SetValue(EffectGlobals.textureRepeatBase);
            effect.effectParameters.MaterialDiffuseColor.SetValue(EffectGlobals.materialDiffuseColor);
            effect.effectParameters.MaterialSpecularColor.SetValue(EffectGlobals.materialSpecularColor);
            effect.effectParameters.MaterialAmbientColor.SetValue(EffectGlobals.materialAmbientColor);
            effect.effectParameters.MaterialSpecularPower.SetValue(EffectGlobals.materialSpecularPower);
            effect.effectParameters.MaterialTintColor.SetValue(EffectGlobals.materialTintColor);
            // World, WorldView and WorldViewProj are three independent globals. If a caller
            // updates only world, the shader gets a new world matrix with stale combined matrices.
            effect.effectParameters.World.SetValue(EffectGlobals.world);
            effect.effectParameters.WorldView.SetValue(EffectGlobals.worldView);
            effect.effectParameters.WorldViewProj.SetValue(EffectGlobals.worldViewProj);
        }
   
        /// <summary>
        /// Binds the same set as the Phong family plus a normal-map texture and its own repeat
        /// factor. The normal-mapping setters rely on those two extra handles being filled here.
        /// </summary>
        public static void FX_NormalMapping_Init(Effect effect, ref EffectParameters effectParameters)
        {
            effectParameters.GlobalLightAmbient             = effect.Parameters["g_GlobalLightAmbient"];
            effectParameters.LightsType                     = effect.Parameters["g_LightType"];
            effectParameters.LightsPosition                 = effect.Parameters["g_LightPos"];
            effectParameters.LightsDirection                = effect.Parameters["g_LightDir"];
            effectParameters.LightsDiffuseColor             = effect.Parameters["g_LightDiff"];
            effectParameters.LightsSpecularColor            = effect.Parameters["g_LightSpec"];
            effectParameters.LightsAmbientColor             = effect.Parameters["g_LightAmbi"];
            effectParameters.LightsAttenuationFactor        = effect.Parameters["g_LightsAttFactor"];
            effectParameters.LightsCosPhiOver2              = effect.Parameters["g_cos_phiover2"];
            effectParameters.LightsCosThetaOver2            = effect.Parameters["g_cos_thetaover2"];
            effectParameters.LightsFallOff                  = effect.Parameters["g_Falloff"];
            effectParameters.View                           = effect.Parameters["g_mView"];
            effectParameters.CameraPosition                 = effect.Parameters["g_vEye"];
            effectParameters.TextureShadowMap               = effect.Parameters["g_shadowMapTexture"];
            effectParameters.LightViewProj                  = effect.Parameters["g_mLightViewProj"];
            effectParameters.ApplyShadow                    = effect.Parameters["g_bApplyShadow"];
            effectParameters.TextureBase                    = effect.Parameters["g_baseTexture"];
            effectParameters.TextureRepeatBase              = effect.Parameters["g_fBaseTextureRepeat"];
            // The normal map has its own repeat value, separate from the base texture's. The two
            // can tile at different rates.
            effectParameters.TextureNormal                  = effect.Parameters["g_NormalMapTexture"];
            effectParameters.TextureRepeatNormalMap         = effect.Parameters["g_fNormalMapTextureRepeat"];
            effectParameters.MaterialDiffuseColor           = effect.Parameters["g_MatDiff"];
            effectParameters.MaterialSpecularColor          = effect.Parameters["g_MatSpec"];
            effectParameters.MaterialAmbientColor           = effect.Parameters["g_MatAmbi"];
            effectParameters.MaterialSpecularPower          = effect.Parameters["g_fSpecularExponent"];
            effectParameters.MaterialTintColor              = effect.Parameters["g_MatTint"];
            effectParameters.World                          = effect.Parameters["g_mWorld"];
            effectParameters.WorldView                      = effect.Parameters["g_mWorldView"];
            effectParameters.WorldViewProj                  = effect.Parameters["g_mWorldViewProj"];
        }
        /// <summary>
        /// Writes the same lights, camera and shadow values as the Phong Common method. The normal
        /// map is a per-mesh value and is not set here.
        /// </summary>
        public static void FX_NormalMapping_Common(ref ModelEffect effect)
        {
            effect.effectParameters.GlobalLightAmbient.SetValue(EffectGlobals.colorGlobalAmbient);
            effect.effectParameters.LightsType.SetValue(EffectGlobals.lightsType);
            effect.effectParameters.LightsPosition.SetValue(EffectGlobals.lightsPosition);
            effect.effectParameters.LightsDirection.SetValue(EffectGlobals.lightsDirection);
            effect.effectParameters.LightsDiffuseColor.SetValue(EffectGlobals.lightsDiffuseColor);
            effect.effectParameters.LightsSpecularColor.SetValue(EffectGlobals.lightsSpecularColor);
            effect.effectParameters.LightsAmbientColor.SetValue(EffectGlobals.lightsAmbientColor);
            effect.effectParameters.LightsAttenuationFactor.SetValue(EffectGlobals.lightsAttenuationFactor);
            effect.effectParameters.LightsCosPhiOver2.SetValue(EffectGlobals.lightsCosPhiOver2);
            effect.effectParameters.LightsCosThetaOver2.SetValue(EffectGlobals.lightsCosThetaOver2);
            effect.effectParameters.LightsFallOff.SetValue(EffectGlobals.lightsFallOff);
            effect.effectParameters.View.SetValue(EffectGlobals.view);
            effect.effectParameters.CameraPosition.SetValue(EffectGlobals.cameraPosition);
            effect.effectParameters.TextureShadowMap.SetValue((Texture)EffectGlobals.textureShadowMap);
            effect.effectParameters.LightViewProj.SetValue(EffectGlobals.lightViewProj);
            effect.effectParameters.ApplyShadow.SetValue(EffectGlobals.applyShadow);
        }
        /// <summary>
        /// Matches the Phong per-mesh order, with the normal map and its repeat factor written
        /// right after the base texture pair.
        /// </summary>
        public static void FX_NormalMapping_PerMesh(ref ModelEffect effect)
        {
            effect.effectParameters.TextureBase.SetValue((Texture)EffectGlobals.textureBase);
            effect.effectParameters.TextureRepeatBase.SetValue(EffectGlobals.textureRepeatBase);
            // The normal map is cast to Texture as the base texture is. This family's Init must
            // have run first, because the other Init methods leave TextureNormal unset.
            effect.effectParameters.TextureNormal.SetValue((Texture)EffectGlobals.textureNormal);
            effect.effectParameters.TextureRepeatNormalMap.SetValue(EffectGlobals.textureRepeatNormalMap);
            effect.effectParameters.MaterialDiffuseColor.SetValue(EffectGlobals.materialDiffuseColor);
            effect.effectParameters.MaterialSpecularColor.SetValue(EffectGlobals.materialSpecularColor);
            effect.effectParameters.MaterialAmbientColor.SetValue(EffectGlobals.materialAmbientColor);
            effect.effectParameters.MaterialSpecularPower.SetValue(EffectGlobals.materialSpecularPower);
            effect.effectParameters.MaterialTintColor.SetValue(EffectGlobals.materialTintColor);
            effect.effectParameters.World.SetValue(EffectGlobals.world);
            effect.effectParameters.WorldView.SetValue(EffectGlobals.worldView);
            effect.effectParameters.WorldViewProj.SetValue(EffectGlobals.worldViewProj);
        }

        /// <summary>
        /// Adds three cel-shading textures to the Phong list. The names g_diffuseTex, g_specularTex
        /// and g_edgeTex are bound into dedicated fields, separate from the base texture.
        /// </summary>
        public static void FX_CelShading_Init(Effect effect, ref EffectParameters effectParameters)
        {
            effectParameters.GlobalLightAmbient             = effect.Parameters["g_GlobalLightAmbient"];
            effectParameters.LightsType                     = effect.Parameters["g_LightType"];
            effectParameters.LightsPosition                 = effect.Parameters["g_LightPos"];
            effectParameters.LightsDirection                = effect.Parameters["g_LightDir"];
            effectParameters.LightsDiffuseColor             = effect.Parameters["g_LightDiff"];
            effectParameters.LightsSpecularColor            = effect.Parameters["g_LightSpec"];
            effectParameters.LightsAmbientColor             = effect.Parameters["g_LightAmbi"];
            effectParameters.LightsAttenuationFactor        = effect.Parameters["g_LightsAttFactor"];
            effectParameters.LightsCosPhiOver2              = effect.Parameters["g_cos_phiover2"];
            effectParameters.LightsCosThetaOver2            = effect.Parameters["g_cos_thetaover2"];
            effectParameters.LightsFallOff                  = effect.Parameters["g_Falloff"];
            effectParameters.View                           = effect.Parameters["g_mView"];
            effectParameters.CameraPosition                 = effect.Parameters["g_vEye"];
            effectParameters.TextureShadowMap               = effect.Parameters["g_shadowMapTexture"];
            effectParameters.LightViewProj                  = effect.Parameters["g_mLightViewProj"];
            effectParameters.ApplyShadow                    = effect.Parameters["g_bApplyShadow"];
            effectParameters.TextureBase                    = effect.Parameters["g_baseTexture"];
            effectParameters.TextureRepeatBase              = effect.Parameters["g_fBaseTextureRepeat"];
            // These three texture handles are filled only by the two cel-shading Init methods. No
            // other family's setters touch them.
            effectParameters.TextureCelShadingDiffuse       = effect.Parameters["g_diffuseTex"];
            effectParameters.TextureCelShadingSpecular      = effect.Parameters["g_specularTex"];
            effectParameters.TextureCelShadingEdge          = effect.Parameters["g_edgeTex"];
            effectParameters.MaterialDiffuseColor           = effect.Parameters["g_MatDiff"];
            effectParameters.MaterialSpecularColor          = effect.Parameters["g_MatSpec"];
            effectParameters.MaterialAmbientColor           = effect.Parameters["g_MatAmbi"];
            effectParameters.MaterialSpecularPower          = effect.Parameters["g_fSpecularExponent"];
            effectParameters.MaterialTintColor              = effect.Parameters["g_MatTint"];
            effectParameters.World                          = effect.Parameters["g_mWorld"];
            effectParameters.WorldView                      = effect.Parameters["g_mWorldView"];
            effectParameters.WorldViewProj                  = effect.Parameters["g_mWorldViewProj"];
        }
        /// <summary>
        /// Sets the lighting, camera and shadow values and also the three cel-shading textures.
        /// That makes those textures shared across every mesh drawn in this pass rather than chosen
        /// per mesh.
        /// </summary>
        public static void FX_CelShading_Common(ref ModelEffect effect)
        {
            effect.effectParameters.GlobalLightAmbient.SetValue(EffectGlobals.colorGlobalAmbient);
            effect.effectParameters.LightsType.SetValue(EffectGlobals.lightsType);
            effect.effectParameters.LightsPosition.SetValue(EffectGlobals.lightsPosition);
            effect.effectParameters.LightsDirection.SetValue(EffectGlobals.lightsDirection);
            effect.effectParameters.LightsDiffuseColor.SetValue(EffectGlobals.lightsDiffuseColor);
            effect.effectParameters.LightsSpecularColor.SetValue(EffectGlobals.lightsSpecularColor);
            effect.effectParameters.LightsAmbientColor.SetValue(EffectGlobals.lightsAmbientColor);
            effect.effectParameters.LightsAttenuationFactor.SetValue(EffectGlobals.lightsAttenuationFactor);
            effect.effectParameters.LightsCosPhiOver2.SetValue(EffectGlobals.lightsCosPhiOver2);
            effect.effectParameters.LightsCosThetaOver2.SetValue(EffectGlobals.lightsCosThetaOver2);
            effect.effectParameters.LightsFallOff.SetValue(EffectGlobals.lightsFallOff);
            effect.effectParameters.View.SetValue(EffectGlobals.view);
            effect.effectParameters.CameraPosition.SetValue(EffectGlobals.cameraPosition);
            // The cel-shading textures are passed without the Texture cast used for the base and
            // shadow textures. SetValue gets whatever static type these EffectGlobals fields have.
            effect.effectParameters.TextureCelShadingDiffuse.SetValue(EffectGlobals.textureCelShadingDiffuse);
            effect.effectParameters.TextureCelShadingSpecular.SetValue(EffectGlobals.textureCelShadingSpecular);
            effect.effectParameters.TextureCelShadingEdge.SetValue(EffectGlobals.textureCelShadingEdge);
            effect.effectParameters.TextureShadowMap.SetValue((Texture)EffectGlobals.textureShadowMap);
            effect.effectParameters.LightViewProj.SetValue(EffectGlobals.lightViewProj);
            effect.effectParameters.ApplyShadow.SetValue(EffectGlobals.applyShadow);
        }
        /// <summary>
        /// Matches the Phong per-mesh method exactly; the cel-shading textures were already set in
        /// Common.
        /// </summary>
        public static void FX_CelShading_PerMesh(ref ModelEffect effect)
        {
            effect.effectParameters.TextureBase.SetValue((Texture)EffectGlobals.textureBase);
            effect.effectParameters.TextureRepeatBase.SetValue(EffectGlobals.textureRepeatBase);       
            effect.effectParameters.MaterialDiffuseColor.SetValue(EffectGlobals.materialDiffuseColor);
            effect.effectParameters.MaterialSpecularColor.SetValue(EffectGlobals.materialSpecularColor);
            effect.effectParameters.MaterialAmbientColor.SetValue(EffectGlobals.materialAmbientColor);
            effect.effectParameters.MaterialSpecularPower.SetValue(EffectGlobals.materialSpecularPower);
            effect.effectParameters.MaterialTintColor.SetValue(EffectGlobals.materialTintColor);
            effect.effectParameters.World.SetValue(EffectGlobals.world);
            effect.effectParameters.WorldView.SetValue(EffectGlobals.worldView);
            effect.effectParameters.WorldViewProj.SetValue(EffectGlobals.worldViewProj);
        }

        /// <summary>
        /// Combines the normal-mapping entries with the three cel-shading textures, giving the
        /// largest binding set in this class. Its setters need all of these handles filled.
        /// </summary>
        public static void FX_NormalMappingCelShading_Init(Effect effect, ref EffectParameters effectParameters)
        {
            effectParameters.GlobalLightAmbient             = effect.Parameters["g_GlobalLightAmbient"];
            effectParameters.LightsType                     = effect.Parameters["g_LightType"];
            effectParameters.LightsPosition                 = effect.Parameters["g_LightPos"];
            effectParameters.LightsDirection                = effect.Parameters["g_LightDir"];
            effectParameters.LightsDiffuseColor             = effect.Parameters["g_LightDiff"];
            effectParameters.LightsSpecularColor            = effect.Parameters["g_LightSpec"];
            effectParameters.LightsAmbientColor             = effect.Parameters["g_LightAmbi"];
            effectParameters.LightsAttenuationFactor        = effect.Parameters["g_LightsAttFactor"];
            effectParameters.LightsCosPhiOver2              = effect.Parameters["g_cos_phiover2"];
            effectParameters.LightsCosThetaOver2            = effect.Parameters["g_cos_thetaover2"];
            effectParameters.LightsFallOff                  = effect.Parameters["g_Falloff"];
            effectParameters.View                           = effect.Parameters["g_mView"];
            effectParameters.CameraPosition                 = effect.Parameters["g_vEye"];
            effectParameters.TextureShadowMap               = effect.Parameters["g_shadowMapTexture"];
            effectParameters.LightViewProj                  = effect.Parameters["g_mLightViewProj"];
            effectParameters.ApplyShadow                    = effect.Parameters["g_bApplyShadow"];
            effectParameters.TextureBase                    = effect.Parameters["g_baseTexture"];
            effectParameters.TextureRepeatBase              = effect.Parameters["g_fBaseTextureRepeat"];
            effectParameters.TextureNormal                  = effect.Parameters["g_NormalMapTexture"];
            effectParameters.TextureRepeatNormalMap         = effect.Parameters["g_fNormalMapTextureRepeat"];
            // The cel-shading handles are bound after the normal-map pair. Lookup order has no
            // effect, since each result goes to its own field.
            effectParameters.TextureCelShadingDiffuse       = effect.Parameters["g_diffuseTex"];
            effectParameters.TextureCelShadingSpecular      = effect.Parameters["g_specularTex"];
            effectParameters.TextureCelShadingEdge          = effect.Parameters["g_edgeTex"];
            effectParameters.MaterialDiffuseColor           = effect.Parameters["g_MatDiff"];
            effectParameters.MaterialSpecularColor          = effect.Parameters["g_MatSpec"];
            effectParameters.MaterialAmbientColor           = effect.Parameters["g_MatAmbi"];
            effectParameters.MaterialSpecularPower          = effect.Parameters["g_fSpecularExponent"];
            effectParameters.MaterialTintColor              = effect.Parameters["g_MatTint"];
            effectParameters.World                          = effect.Parameters["g_mWorld"];
            effectParameters.WorldView                      = effect.Parameters["g_mWorldView"];
            effectParameters.WorldViewProj                  = effect.Parameters["g_mWorldViewProj"];
        }
        /// <summary>
        /// The same shared values as the cel-shading Common, with the three textures written before
        /// View instead of after. Each call sets its own parameter, so the result is the same
        /// either way.
        /// </summary>
        public static void FX_NormalMappingCelShading_Common(ref ModelEffect effect)
        {
            effect.effectParameters.GlobalLightAmbient.SetValue(EffectGlobals.colorGlobalAmbient);
            effect.effectParameters.LightsType.SetValue(EffectGlobals.lightsType);
            effect.effectParameters.LightsPosition.SetValue(EffectGlobals.lightsPosition);
            effect.effectParameters.LightsDirection.SetValue(EffectGlobals.lightsDirection);
            effect.effectParameters.LightsDiffuseColor.SetValue(EffectGlobals.lightsDiffuseColor);
            effect.effectParameters.LightsSpecularColor.SetValue(EffectGlobals.lightsSpecularColor);
            effect.effectParameters.LightsAmbientColor.SetValue(EffectGlobals.lightsAmbientColor);
            effect.effectParameters.LightsAttenuationFactor.SetValue(EffectGlobals.lightsAttenuationFactor);
            effect.effectParameters.LightsCosPhiOver2.SetValue(EffectGlobals.lightsCosPhiOver2);
            effect.effectParameters.LightsCosThetaOver2.SetValue(EffectGlobals.lightsCosThetaOver2);
            effect.effectParameters.LightsFallOff.SetValue(EffectGlobals.lightsFallOff);
            effect.effectParameters.TextureCelShadingDiffuse.SetValue(EffectGlobals.textureCelShadingDiffuse);
            effect.effectParameters.TextureCelShadingSpecular.SetValue(EffectGlobals.textureCelShadingSpecular);
            effect.effectParameters.TextureCelShadingEdge.SetValue(EffectGlobals.textureCelShadingEdge);
            effect.effectParameters.View.SetValue(EffectGlobals.view);
            effect.effectParameters.CameraPosition.SetValue(EffectGlobals.cameraPosition);
            effect.effectParameters.TextureShadowMap.SetValue((Texture)EffectGlobals.textureShadowMap);
            effect.effectParameters.LightViewProj.SetValue(EffectGlobals.lightViewProj);
            effect.effectParameters.ApplyShadow.SetValue(EffectGlobals.applyShadow);
        }
        /// <summary>
        /// Identical to the normal-mapping per-mesh method, including the normal map, so that map
        /// can change from one mesh to the next.
        /// </summary>
        public static void FX_NormalMappingCelShading_PerMesh(ref ModelEffect effect)
        {
            effect.effectParameters.TextureBase.SetValue((Texture)EffectGlobals.textureBase);
            effect.effectParameters.TextureRepeatBase.SetValue(EffectGlobals.textureRepeatBase);
            effect.effectParameters.TextureNormal.SetValue((Texture)EffectGlobals.textureNormal);
            effect.effectParameters.TextureRepeatNormalMap.SetValue(EffectGlobals.textureRepeatNormalMap);
            effect.effectParameters.MaterialDiffuseColor.SetValue(EffectGlobals.materialDiffuseColor);
            effect.effectParameters.MaterialSpecularColor.SetValue(EffectGlobals.materialSpecularColor);
            effect.effectParameters.MaterialAmbientColor.SetValue(EffectGlobals.materialAmbientColor);
            effect.effectParameters.MaterialSpecularPower.SetValue(EffectGlobals.materialSpecularPower);
            effect.effectParameters.MaterialTintColor.SetValue(EffectGlobals.materialTintColor);
            effect.effectParameters.World.SetValue(EffectGlobals.world);
            effect.effectParameters.WorldView.SetValue(EffectGlobals.worldView);
            effect.effectParameters.WorldViewProj.SetValue(EffectGlobals.worldViewProj);
        }

        /// <summary>
        /// Binds a single handle, the light's combined world-view-projection. This family uses no
        /// camera, light colour or material values.
        /// </summary>
        public static void FX_ShadowMapping_Init(Effect effect, ref EffectParameters effectParameters)
        {
            effectParameters.LightWorldViewProj             = effect.Parameters["g_mLightWorldViewProj"];
        }
        /// <summary>
        /// Left empty so the shadow family has a setter of the same methodDelegate shape as the
        /// others. A caller can then invoke Common for any family without a special case.
        /// </summary>
        public static void FX_ShadowMapping_Common(ref ModelEffect effect)
        {
        }
        /// <summary>
        /// Writes the light-space transform for the current mesh. EffectGlobals.lightWorldViewProj
        /// must already include this mesh's world matrix, since no product is formed here.
        /// </summary>
        public static void FX_ShadowMapping_PerMesh(ref ModelEffect effect)
        {
            effect.effectParameters.LightWorldViewProj.SetValue(EffectGlobals.lightWorldViewProj);
        }

		/// <summary>
		/// Binds the Phong set plus one extra handle for g_fGameTime, which only this family's
		/// Common method fills.
		/// </summary>
		public static void FX_FlagAnimation_Init(Effect effect, ref EffectParameters effectParameters)
        {
            effectParameters.GlobalLightAmbient             = effect.Parameters["g_GlobalLightAmbient"];
            effectParameters.LightsType                     = effect.Parameters["g_LightType"];
            effectParameters.LightsPosition                 = effect.Parameters["g_LightPos"];
            effectParameters.LightsDirection                = effect.Parameters["g_LightDir"];
            effectParameters.LightsDiffuseColor             = effect.Parameters["g_LightDiff"];
            effectParameters.LightsSpecularColor            = effect.Parameters["g_LightSpec"];
            effectParameters.LightsAmbientColor             = effect.Parameters["g_LightAmbi"];
            effectParameters.LightsAttenuationFactor        = effect.Parameters["g_LightsAttFactor"];
            effectParameters.LightsCosPhiOver2              = effect.Parameters["g_cos_phiover2"];
            effectParameters.LightsCosThetaOver2            = effect.Parameters["g_cos_thetaover2"];
            effectParameters.LightsFallOff                  = effect.Parameters["g_Falloff"];
            effectParameters.View                           = effect.Parameters["g_mView"];
            effectParameters.CameraPosition                 = effect.Parameters["g_vEye"];
            effectParameters.TextureShadowMap               = effect.Parameters["g_shadowMapTexture"];
            effectParameters.LightViewProj                  = effect.Parameters["g_mLightViewProj"];
            effectParameters.ApplyShadow                    = effect.Parameters["g_bApplyShadow"];
            effectParameters.TextureBase                    = effect.Parameters["g_baseTexture"];
            effectParameters.TextureRepeatBase              = effect.Parameters["g_fBaseTextureRepeat"];
            effectParameters.MaterialDiffuseColor           = effect.Parameters["g_MatDiff"];
            effectParameters.MaterialSpecularColor          = effect.Parameters["g_MatSpec"];
            effectParameters.MaterialAmbientColor           = effect.Parameters["g_MatAmbi"];
            effectParameters.MaterialSpecularPower          = effect.Parameters["g_fSpecularExponent"];
            effectParameters.MaterialTintColor              = effect.Parameters["g_MatTint"];
            effectParameters.World                          = effect.Parameters["g_mWorld"];
            effectParameters.WorldView                      = effect.Parameters["g_mWorldView"];
            effectParameters.WorldViewProj                  = effect.Parameters["g_mWorldViewProj"];
            // GameTime is bound last. It is the only entry here that the Phong Init does not also
            // bind.
            effectParameters.GameTime                       = effect.Parameters["g_fGameTime"];
        }
        /// <summary>
        /// Sets the Phong shared values and then the game time. All meshes drawn between two calls
        /// share one time value.
        /// </summary>
        public static void FX_FlagAnimation_Common(ref ModelEffect effect)
        {
            effect.effectParameters.GlobalLightAmbient.SetValue(EffectGlobals.colorGlobalAmbient);
            effect.effectParameters.LightsType.SetValue(EffectGlobals.lightsType);
            effect.effectParameters.LightsPosition.SetValue(EffectGlobals.lightsPosition);
            effect.effectParameters.LightsDirection.SetValue(EffectGlobals.lightsDirection);
            effect.effectParameters.LightsDiffuseColor.SetValue(EffectGlobals.lightsDiffuseColor);
            effect.effectParameters.LightsSpecularColor.SetValue(EffectGlobals.lightsSpecularColor);
            effect.effectParameters.LightsAmbientColor.SetValue(EffectGlobals.lightsAmbientColor);
            effect.effectParameters.LightsAttenuationFactor.SetValue(EffectGlobals.lightsAttenuationFactor);
            effect.effectParameters.LightsCosPhiOver2.SetValue(EffectGlobals.lightsCosPhiOver2);
            effect.effectParameters.LightsCosThetaOver2.SetValue(EffectGlobals.lightsCosThetaOver2);
            effect.effectParameters.LightsFallOff.SetValue(EffectGlobals.lightsFallOff);
            effect.effectParameters.View.SetValue(EffectGlobals.view);
            effect.effectParameters.CameraPosition.SetValue(EffectGlobals.cameraPosition);
            effect.effectParameters.TextureShadowMap.SetValue((Texture)EffectGlobals.textureShadowMap);
            effect.effectParameters.LightViewProj.SetValue(EffectGlobals.lightViewProj);
            effect.effectParameters.ApplyShadow.SetValue(EffectGlobals.applyShadow);
            // The time is copied from EffectGlobals.gameTime as it stands. The caller must advance
            // that field before this call for the shader to see a new value.
            effect.effectParameters.GameTime.SetValue(EffectGlobals.gameTime);
        }
        /// <summary>
        /// Matches the Phong per-mesh method line for line; the time value comes from Common, not
        /// from here.
        /// </summary>
        public static void FX_FlagAnimation_PerMesh(ref ModelEffect effect)
        {
        	effect.effectParameters.TextureBase.SetValue((Texture)EffectGlobals.textureBase);
            effect.effectParameters.TextureRepeatBase.SetValue(EffectGlobals.textureRepeatBase);       
            effect.effectParameters.MaterialDiffuseColor.SetValue(EffectGlobals.materialDiffuseColor);
            effect.effectParameters.MaterialSpecularColor.SetValue(EffectGlobals.materialSpecularColor);
            effect.effectParameters.MaterialAmbientColor.SetValue(EffectGlobals.materialAmbientColor);
            effect.effectParameters.MaterialSpecularPower.SetValue(EffectGlobals.materialSpecularPower);
            effect.effectParameters.MaterialTintColor.SetValue(EffectGlobals.materialTintColor);
            effect.effectParameters.World.SetValue(EffectGlobals.world);
            effect.effectParameters.WorldView.SetValue(EffectGlobals.worldView);
            effect.effectParameters.WorldViewProj.SetValue(EffectGlobals.worldViewProj);
        }
    }
}
