using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using IxveRix.GameHelpers;

namespace IxveRix.Graphics.Shaders.TransitionEffect
{
    /// <summary>
    /// Holds information related to a level's property for it to achieve transition scene effects
    /// </summary>
    public class TransitionEffect
    {
        /// <summary>
        /// The HLSL file
        /// </summary>
        internal Effect effect;
       
        /// <summary>
        /// Transition effect type 
        /// </summary>
        internal TransitionEffectType transitionEffectType;

        /// <summary>
        /// Determines whether this transition effect is active
        /// </summary>
        private bool isActive;

        /// <summary>
        /// Determines the elapsed time taken during a transition
        /// </summary>
        internal float elapsed;

        /// <summary>
        /// Determines the duration time of this transition effect e.g. fade out 2 seconds
        /// </summary>
        internal float duration;

        /// <summary>
        /// Determines the direction of this transition effect i.e. from regular to grayscale OR grayscale to regular.
        /// Works only for some transition effects. Unused for others
        /// </summary>
        internal TransitionDirection direction;

        #region Custom Method Delegates

        /// <summary>
        /// The delegate of the custom method for updating the parameters of PostFX effects
        /// </summary>
        internal TransitionEffectCustomMethods.methodDelegate UpdateParameters;
        #endregion

        /// <summary>
        /// Determines whether this transition effect is active
        /// </summary>
        public bool IsActive
        {
            get
            {
                return isActive;
            }

            set
            {
                if (!value)
                    elapsed = 0.0f;

                isActive = value;
            }
        }


        /// <summary>
        /// Constructor for the TransitionEffect class
        /// </summary>
        /// <param name="gameContent">The ContentManager used to load the effect file</param>
        /// <param name="transitionEffectType">The effect type</param>
        /// <param name="direction">The direction of this transition effect i.e. from regular to grayscale OR grayscale to regular</param>
        /// <param name="duration">The duration time of this transition effect e.g. fade out 2 seconds</param>
        internal TransitionEffect(ContentManager gameContent, TransitionEffectType transitionEffectType, TransitionDirection direction, float duration)
        {
            this.isActive = false;

            this.transitionEffectType = transitionEffectType;

            switch (transitionEffectType)
            {
                #region TransitionEffectType.REGULARTOGRAYSCALE
                case TransitionEffectType.REGULARTOGRAYSCALE:
                    effect = gameContent.Load<Effect>("Effects\\" + "TransitionEffects\\" + "RegularToGrayscale");
                    this.UpdateParameters = TransitionEffectCustomMethods.TRANSFX_RegularToGrayscale;
                    break;
                #endregion
                #region TransitionEffectType.GRAYSCALETOREGULAR
                case TransitionEffectType.GRAYSCALETOREGULAR:
                    effect = gameContent.Load<Effect>("Effects\\" + "TransitionEffects\\" + "GrayscaleToRegular");
                    this.UpdateParameters = TransitionEffectCustomMethods.TRANSFX_GrayscaleToRegular;
                    break;
                #endregion
                #region TransitionEffectType.BLURIN
                case TransitionEffectType.BLURIN:
                    effect = gameContent.Load<Effect>("Effects\\" + "TransitionEffects\\" + "BlurIn");
                    this.UpdateParameters = TransitionEffectCustomMethods.TRANSFX_BlurIn;
                    break;
                #endregion
                #region TransitionEffectType.BLUROUT
                case TransitionEffectType.BLUROUT:
                    effect = gameContent.Load<Effect>("Effects\\" + "TransitionEffects\\" + "BlurOut");
                    this.UpdateParameters = TransitionEffectCustomMethods.TRANSFX_BlurOut;
                    break;
                #endregion
                #region TransitionEffectType.REGULARTONIGHTTIME
                case TransitionEffectType.REGULARTONIGHTTIME:
                    effect = gameContent.Load<Effect>("Effects\\" + "TransitionEffects\\" + "RegularToNightTime");
                    this.UpdateParameters = TransitionEffectCustomMethods.TRANSFX_RegularToNightTime;
                    break;
                #endregion
                #region TransitionEffectType.NIGHTTIMETOREGULAR
                case TransitionEffectType.NIGHTTIMETOREGULAR:
                    effect = gameContent.Load<Effect>("Effects\\" + "TransitionEffects\\" + "NightTimeToRegular");
                    this.UpdateParameters = TransitionEffectCustomMethods.TRANSFX_NightTimeToRegular;
                    break;
                #endregion
            }

            this.elapsed = 0.0f;
            this.duration = duration;
            this.direction = direction;
        }

        /// <summary>
        /// Release resources held by this object
        /// </summary>
        internal void Dispose()
        {
            effect.Dispose();
            effect = null;
            UpdateParameters = null;
        }

        /// <summary>
        /// Updates this transition effect object
        /// </summary>
        public void Update()
        {
            elapsed += Utility.ElapsedTime;

            if (elapsed > duration)
            {
                elapsed = duration;

                if (direction == TransitionDirection.OUT)
                {
                    elapsed = 0.0f;
                    this.IsActive = false;
                }
            }
        }
    }
}
