/*
 * Configures a small, continuous fire particle effect. White particles appear within a 5 by 5 area
 * around the emit position, ten per second, with no starting velocity or acceleration, and live
 * 0.4 to 0.7 seconds at sizes 4 to 8. The caller picks the capacity and external force.
 * LoadContent loads the fire texture, and SetBlendModes sets up alpha blending.
 */
#region Using Statements
using IxveRix;
using IxveRix.Graphics.ParticleSystem;
using IxveRix.GameSystem;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace GameEngine3D.ObjectiveMoon3DSystem
{
    public class PSBulletFire : ParticleSystem
    {
        public PSBulletFire(bool drawOnTop, bool affectedByCameraPosition, int capacity, Vector3 externalForce)
            : base(drawOnTop, affectedByCameraPosition) 
        {
            Settings.Capacity = capacity;
            Settings.ExternalForce = externalForce;

            Initialize();
        }
        
        /// <summary>
        /// Capacity and ExternalForce are not touched here, so the values set in the constructor
        /// stay in effect.
        /// </summary>
        protected override ParticleSystemSettings InitializeSettings()
        {
            Settings.EmitPerSecond = 10;

            Settings.EmitPosition = new Vector3(50, 450, 0);
            Settings.EmitRange = new Vector3(5, 5, 0);
            Settings.MinimumVelocity = new Vector3(0, 0, 0);
            Settings.MaximumVelocity = new Vector3(0, 0, 0);
            Settings.MinimumAcceleration = new Vector3(0, 0, 0);
            Settings.MaximumAcceleration = new Vector3(0, 0, 0);
            Settings.MinimumLifetime = 0.4f;
            Settings.MaximumLifetime = 0.7f;
            Settings.MinimumSize = 4;
            Settings.MaximumSize = 8;

            Settings.Colors = new Color[] { Color.White };
            Settings.DisplayColorsInOrder = false;
            
            // checkForCollision is false here, so this restitution value has no part to play
            // unless collision checking is turned on.
            Settings.CoefficientOfRestitution = 0.6f;
            checkForCollision = false;
            return Settings;
        }

        protected override void LoadContent()
        {
            SetTexture(GameEngine.GameContent.Load<Texture2D>("Textures\\Particles\\particlefire"));
            base.LoadContent();
        }

        protected override void SetBlendModes()
        {
            GameEngine.GraphicsDevice.RenderState.AlphaBlendEnable = true;
            GameEngine.GraphicsDevice.RenderState.SourceBlend = Blend.SourceAlpha;
            // The particle colour, scaled by its own alpha, is combined with the existing pixel
            // scaled by the destination alpha, so overlapping fire brightens instead of hiding
            // what is behind it.
            GameEngine.GraphicsDevice.RenderState.DestinationBlend = Blend.DestinationAlpha;
        }
    }
}
