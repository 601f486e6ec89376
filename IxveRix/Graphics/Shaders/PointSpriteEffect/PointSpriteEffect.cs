using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using IxveRix.GameHelpers;

namespace IxveRix.Graphics.Shaders.PointSpriteEffect
{
    /// <summary>
    /// Holds information related to a level's property for it to achieve point sprite effects
    /// </summary>
    public class PointSpriteEffect
    {
        /// <summary>
        /// The HLSL file
        /// </summary>
        internal Effect effect;

        /// <summary>
        /// The PointSpriteEffectParameters struct which holds shader parameters associated with the point sprite effect
        /// </summary>
        internal PointSpriteEffectParameters effectParameters;


        /// <summary>
        /// Constructor for the PointSpriteEffect structure
        /// </summary>
        /// <param name="gameContent">The ContentManager used to load the shader file</param>
        internal PointSpriteEffect(ContentManager gameContent)
        {
            effect = gameContent.Load<Effect>("Effects\\" + "ParticleEffects\\" + "PointSprites");

            effectParameters = new PointSpriteEffectParameters();

            this.effectParameters.View = effect.Parameters["View"];
            this.effectParameters.Proj = effect.Parameters["Projection"];
            this.effectParameters.TextureBase = effect.Parameters["ColorMap"];
            this.effectParameters.World = effect.Parameters["World"];

            this.effectParameters.AffectedByCameraPosition = effect.Parameters["affectedByCameraPosition"];
            this.effectParameters.CameraPosition = effect.Parameters["Eye"];
            
            this.effectParameters.PMax = effect.Parameters["Pmax"];
            this.effectParameters.PMin = effect.Parameters["Pmin"];

            this.effectParameters.ViewportHeight = effect.Parameters["ViewportHeight"];
            this.effectParameters.RotateAngle = effect.Parameters["RotateAngle"];
        }

        public void Dispose()
        {
            this.effect.Dispose();
            this.effect = null;
        }
    }
}
