/*
 * Configures a one-shot burst of large fire particles, 50 to 60 in size. They are spread over a 50
 * by 50 area, with random in-plane velocities of up to 30 each way and lifetimes of 0.5 to 1.5
 * seconds. Nothing is emitted until a caller sets EmitPerSecond; ParticlesToEmitThisFrame then
 * hands out that whole count in a single frame and zeroes it.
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
    public class PSRockExplosion : ParticleSystem
    {
        public PSRockExplosion(bool drawOnTop, bool affectedByCameraPosition, int capacity, Vector3 externalForce)
            : base(drawOnTop, affectedByCameraPosition) 
        {
            Settings.Capacity = capacity;
            Settings.ExternalForce = externalForce;

            Initialize();
        }
        
        protected override ParticleSystemSettings InitializeSettings()
        {
            Settings.EmitPerSecond = 0;     // This system emits all of the particles at once via the function "ParticlesToEmitThisFrame"

            Settings.EmitPosition = new Vector3(100, 100, 0);
            Settings.EmitRange = new Vector3(50, 50, 0);
            // The Z velocity range is zero, so particles spread only in X and Y.
            Settings.MinimumVelocity = new Vector3(-30, -30, 0);
            Settings.MaximumVelocity = new Vector3(30, 30, 0);
            Settings.MinimumAcceleration = new Vector3(0, 0, 0);
            Settings.MaximumAcceleration = new Vector3(0, 0, 0);
            Settings.MinimumLifetime = 0.5f;
            Settings.MaximumLifetime = 1.5f;
            Settings.MinimumSize = 50;
            Settings.MaximumSize = 60;

            Settings.Colors = new Color[] { Color.White };
            Settings.DisplayColorsInOrder = false;

            checkForCollision = false;
            Settings.CoefficientOfRestitution = 0.3f;
            // RunOnce is set so that the system plays a single burst.
            RunOnce = true;
            return Settings;
        }

        protected override void LoadContent()
        {
            SetTexture(GameEngine.GameContent.Load<Texture2D>("Textures\\Particles\\firepar"));
            base.LoadContent();
        }

        protected override void SetBlendModes()
        {
            GameEngine.GraphicsDevice.RenderState.AlphaBlendEnable = true;
            GameEngine.GraphicsDevice.RenderState.SourceBlend = Blend.SourceAlpha;
            // This is the same alpha blend as the bullet fire effect, so overlapping explosion
            // particles brighten.
            GameEngine.GraphicsDevice.RenderState.DestinationBlend = Blend.DestinationAlpha;
        }

        /// <summary>
        /// Returns the pending count and clears it, so setting EmitPerSecond to 40 yields 40
        /// particles on the next frame and none after that until it is set again.
        /// </summary>
        protected override int ParticlesToEmitThisFrame()
        {
            int value = Settings.EmitPerSecond;
            Settings.EmitPerSecond = 0;
            return value;
        }
    }
}
