/*
 * Loads one model shader chosen by a ModelEffectType from the content folder Effects\ModelEffects,
 * fills the EffectParameters handles for it through the matching FX_*_Init method, and binds the
 * two ModelEffectCustomMethods delegates that later write values into those handles. Callers run
 * UpdateCommonParameters for values shared by the meshes of a frame and UpdatePerMeshParameters
 * before each mesh, both taking this object by reference, as ShadowMapping does. Dispose releases
 * the effect and clears both delegates, so the object cannot be drawn with afterwards.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace IxveRix.Graphics.Shaders.ModelEffect
{
    /// <summary>
    /// A model shader with its parameter handles and the custom methods (ModelEffectCustomMethods) that set them
    /// </summary>
    public class ModelEffect
    {
        /// <summary>
        /// The HLSL file
        /// </summary>
        internal Effect effect;

        /// <summary>
        /// The handles of the shader's parameters
        /// </summary>
        internal EffectParameters effectParameters;

        #region Custom Method Delegates
        /// <summary>
        /// Sets the parameters common to all the meshes of a frame (lights, camera)
        /// </summary>
        internal ModelEffectCustomMethods.methodDelegate UpdateCommonParameters;

        /// <summary>
        /// Sets the parameters of the mesh about to be drawn (matrices, material)
        /// </summary>
        internal ModelEffectCustomMethods.methodDelegate UpdatePerMeshParameters;
        #endregion

        /// <summary>
        /// Constructor for the ModelEffect class
        /// </summary>
        /// <param name="gameContent">The ContentManager used to load the effect file</param>
        /// <param name="modelEffectType">The effect type</param>
        internal ModelEffect(ContentManager gameContent, ModelEffectType modelEffectType)
        {
            // Each case runs the same three steps in this order: load the effect, fill its
            // handles, bind the delegates, because the delegates write through the handles the
            // Init call has just filled. The game's alias names share the values of the engine
            // members, so Shadows_Projective, for example, lands in the NORMALMAPPING case. A
            // value with no case leaves effect and both delegates null.
            switch (modelEffectType)
            {
                #region ModelEffectType.BASIC
                case ModelEffectType.BASIC:
                    // The asset name is Effects\ModelEffects\BasicEffect, resolved relative to the
                    // ContentManager's root directory.
                    effect = gameContent.Load<Effect>("Effects\\" + "ModelEffects\\" + "BasicEffect");
                    // effectParameters is a struct field, so it goes by ref; passing it by value
                    // would fill a copy and leave the field's handles null.
                    ModelEffectCustomMethods.FX_BasicEffect_Init(effect, ref effectParameters);
                    UpdateCommonParameters = ModelEffectCustomMethods.FX_BasicEffect_Common;
                    UpdatePerMeshParameters = ModelEffectCustomMethods.FX_BasicEffect_PerMesh;
                    break;
                #endregion
                #region ModelEffectType.PHONG
                case ModelEffectType.PHONG:
                    effect = gameContent.Load<Effect>("Effects\\" + "ModelEffects\\" + "PhongLighting");
                    ModelEffectCustomMethods.FX_PhongLighting_Init(effect, ref effectParameters);
                    UpdateCommonParameters = ModelEffectCustomMethods.FX_PhongLighting_Common;
                    UpdatePerMeshParameters = ModelEffectCustomMethods.FX_PhongLighting_PerMesh;
                    break;
                #endregion
                #region ModelEffectType.NORMALMAPPING
                case ModelEffectType.NORMALMAPPING:
                    effect = gameContent.Load<Effect>("Effects\\" + "ModelEffects\\" + "NormalMapping");
                    ModelEffectCustomMethods.FX_NormalMapping_Init(effect, ref effectParameters);
                    UpdateCommonParameters = ModelEffectCustomMethods.FX_NormalMapping_Common;
                    UpdatePerMeshParameters = ModelEffectCustomMethods.FX_NormalMapping_PerMesh;
                    break;
                #endregion
                #region ModelEffectType.CELSHADING
                case ModelEffectType.CELSHADING:
                    effect = gameContent.Load<Effect>("Effects\\" + "ModelEffects\\" + "CelShading");
                    ModelEffectCustomMethods.FX_CelShading_Init(effect, ref effectParameters);
                    UpdateCommonParameters = ModelEffectCustomMethods.FX_CelShading_Common;
                    UpdatePerMeshParameters = ModelEffectCustomMethods.FX_CelShading_PerMesh;
                    break;
                #endregion
                #region ModelEffectType.NORMALMAPPINGCELSHADING
                case ModelEffectType.NORMALMAPPINGCELSHADING:
                    effect = gameContent.Load<Effect>("Effects\\" + "ModelEffects\\" + "NormalMappingCelShading");
                    ModelEffectCustomMethods.FX_NormalMappingCelShading_Init(effect, ref effectParameters);
                    UpdateCommonParameters = ModelEffectCustomMethods.FX_NormalMappingCelShading_Common;
                    UpdatePerMeshParameters = ModelEffectCustomMethods.FX_NormalMappingCelShading_PerMesh;
                    break;
                #endregion
                #region ModelEffectType.SHADOWMAPPING
                // ShadowMapping draws its depth pass with this effect and calls its common method
                // only after it has stored the light's view-projection matrix in EffectGlobals.
                case ModelEffectType.SHADOWMAPPING:
                    effect = gameContent.Load<Effect>("Effects\\" + "ModelEffects\\" + "ShadowMapping");
                    ModelEffectCustomMethods.FX_ShadowMapping_Init(effect, ref effectParameters);
                    UpdateCommonParameters = ModelEffectCustomMethods.FX_ShadowMapping_Common;
                    UpdatePerMeshParameters = ModelEffectCustomMethods.FX_ShadowMapping_PerMesh;
                    break;
                #endregion
                #region ModelEffectType.FLAGANIMATION
                // This is the last case; every enum member after FLAGANIMATION is an alias of an
                // earlier member, so it needs no case of its own.
                case ModelEffectType.FLAGANIMATION:
                    effect = gameContent.Load<Effect>("Effects\\" + "ModelEffects\\" + "FlagAnimation");
                    ModelEffectCustomMethods.FX_FlagAnimation_Init(effect, ref effectParameters);
                    UpdateCommonParameters = ModelEffectCustomMethods.FX_FlagAnimation_Common;
                    UpdatePerMeshParameters = ModelEffectCustomMethods.FX_FlagAnimation_PerMesh;
                    break;
                #endregion
            }
        }

        /// <summary>
        /// Release resources held by this object
        /// </summary>
        internal void Dispose()
        {
            // Releases the loaded effect's resources; the fields are nulled next so that the
            // released effect and the bound methods can no longer be reached through this object.
            effect.Dispose();
            effect = null;
            UpdateCommonParameters = null;
            UpdatePerMeshParameters = null;
        }
    }
}
