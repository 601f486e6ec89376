/*
 * Pairs a post-processing shader with the method that updates its parameters, chosen by a
 * PostEffectType value, plus an on/off flag. The constructor loads one effect asset through the
 * given ContentManager and stores a matching PostEffectCustomMethods delegate in UpdateParameters.
 * Both are chosen by a single switch on the type. Dispose releases the loaded Effect and clears
 * the delegate, so the object is not meant to be used afterwards.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;


namespace IxveRix.Graphics.Shaders.PostEffect
{
    /// <summary>
    /// Holds information related to a level's property for it to achieve post effects
    /// </summary>
    public class PostEffect
    {
        /// <summary>
        /// The HLSL file
        /// </summary>
        internal Effect effect;

        /// <summary>
        /// The type of post effect stored in this structure
        /// </summary>
        internal PostEffectType postEffectType;

        /// <summary>
        /// Determines whether the post-effect is active (true) e.g. blur
        /// </summary>
        public bool IsOn;

        #region Custom Method Delegates

        /// <summary>
        /// The delegate of the custom method for updating the parameters of PostFX effects
        /// </summary>
        internal PostEffectCustomMethods.methodDelegate UpdateParameters;

        #endregion


        /// <summary>
        /// Constructor for the PostFX structure
        /// </summary>
        /// <param name="gameContent">The ContentManager used to load the effect file</param>
        /// <param name="postEffectType">The type of post effect stored in this structure</param>
        /// <param name="isOn">Determines whether the post-effect is active (true) e.g. blur</param>
        public PostEffect(bool isOn, ContentManager gameContent, PostEffectType postEffectType)
        {
            // The flag is stored as given before the switch and does not decide whether a shader
            // is loaded; the asset is loaded even when isOn is false, so switching IsOn later
            // needs no further loading.
            this.IsOn = isOn;

            // The type is kept alongside the effect so the object still records which case built
            // it, including NONE, where nothing else is set.
            this.postEffectType = postEffectType;

            // Each case builds an asset name under Effects\PostEffects and binds the
            // PostEffectCustomMethods member of the same name, so adding a new type means adding
            // both here. The switch has no default, so a value without a case leaves effect and
            // UpdateParameters null, just as NONE does.
            switch (postEffectType)
            {
                #region PostEffectType.NONE
                // Nothing is loaded here, so effect and UpdateParameters keep their default null.
                case PostEffectType.NONE:
                    break;
                #endregion
                #region PostEffectType.EDGEFILTER
                case PostEffectType.SOBELEDGEFILTER:

                    // The concatenation yields the asset name Effects\PostEffects\SobelEdgeFilter.
                    // It is relative to the content root and has no file extension, which is the
                    // form ContentManager.Load expects.
                    effect = gameContent.Load<Effect>("Effects\\" + "PostEffects\\" + "SobelEdgeFilter");
                    this.UpdateParameters = PostEffectCustomMethods.POSTFX_SobelEdgeFilter;
                    break;
                #endregion
                #region PostEffectType.ANTIALIASING
                case PostEffectType.ANTIALIASING:

                    effect = gameContent.Load<Effect>("Effects\\" + "PostEffects\\" + "AntiAliasing");
                    this.UpdateParameters = PostEffectCustomMethods.POSTFX_AntiAliasing;    

                    break;
                #endregion
                #region PostEffectType.NIGHTTIME
                case PostEffectType.NIGHTTIME:

                    effect = gameContent.Load<Effect>("Effects\\" + "PostEffects\\" + "NightTime");

                    this.UpdateParameters = PostEffectCustomMethods.POSTFX_NightTime;    

                    break;
                #endregion
                #region PostEffectType.NEGATIVE
                case PostEffectType.NEGATIVE:

                    effect = gameContent.Load<Effect>("Effects\\" + "PostEffects\\" + "Negative");

                    this.UpdateParameters = PostEffectCustomMethods.POSTFX_Negative;
                    
                    break;
                #endregion
                #region PostEffectType.SHARPEN
                case PostEffectType.SHARPEN:

                    effect = gameContent.Load<Effect>("Effects\\" + "PostEffects\\" + "Sharpen");

                    this.UpdateParameters = PostEffectCustomMethods.POSTFX_Sharpen;

                    break;
                #endregion
                #region PostEffectType.BLUR
                case PostEffectType.BLUR:

                    effect = gameContent.Load<Effect>("Effects\\" + "PostEffects\\" + "Blur");

                    this.UpdateParameters = PostEffectCustomMethods.POSTFX_Blur;
             
                    break;
                #endregion
                #region PostEffectType.EMBOSS
                case PostEffectType.EMBOSS:

                    effect = gameContent.Load<Effect>("Effects\\" + "PostEffects\\" + "Emboss");

                    this.UpdateParameters = PostEffectCustomMethods.POSTFX_Emboss;
             
                    break;
                #endregion
                #region PostEffectType.GRAYSCALE
                case PostEffectType.GRAYSCALE:

                    effect = gameContent.Load<Effect>("Effects\\" + "PostEffects\\" + "Grayscale");

                    this.UpdateParameters = PostEffectCustomMethods.POSTFX_Grayscale;
             
                    break;
                #endregion
                #region PostEffectType.CHALK
                case PostEffectType.CHALK:

                    effect = gameContent.Load<Effect>("Effects\\" + "PostEffects\\" + "Chalk");

                    this.UpdateParameters = PostEffectCustomMethods.POSTFX_Chalk;
             
                    break;
                #endregion
                #region PostEffectType.WAVY
                case PostEffectType.WAVY:

                    effect = gameContent.Load<Effect>("Effects\\" + "PostEffects\\" + "Wavy");

                    this.UpdateParameters = PostEffectCustomMethods.POSTFX_Wavy;
             
                    break;
                #endregion
                #region PostEffectType.BLOOM
                case PostEffectType.BLOOM:

                    effect = gameContent.Load<Effect>("Effects\\" + "PostEffects\\" + "Bloom");

                    this.UpdateParameters = PostEffectCustomMethods.POSTFX_Bloom;
             
                    break;
                #endregion
                #region PostEffectType.MOTIONBLUR
                case PostEffectType.MOTIONBLUR:

                    // This is the last case. Every case above follows the same load-then-bind
                    // pattern, and only the asset name and method differ.
                    effect = gameContent.Load<Effect>("Effects\\" + "PostEffects\\" + "MotionBlur");

                    this.UpdateParameters = PostEffectCustomMethods.POSTFX_MotionBlur;
             
                    break;
                #endregion
            }
        }

        /// <summary>
        /// Release resources held by this object
        /// </summary>
        internal void Dispose()
        {
            // Effect is a graphics resource, so it is released explicitly instead of being left to
            // the garbage collector.
            effect.Dispose();
            effect = null;

            // Clearing the delegate means a later call through UpdateParameters fails on null
            // instead of running the parameter method for a shader that has already been released.
            UpdateParameters = null;
        }
    }
}
