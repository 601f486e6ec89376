/*
 * Defines a one-shot spark burst. The settings give no steady emission rate: particles spread
 * around a start point with sideways and downward velocities, test for collisions, bounce with
 * restitution 0.5, and RunOnce is set. Emission is driven from outside by writing a count into
 * Settings.EmitPerSecond, and ParticlesToEmitThisFrame hands that count out once and then zeroes
 * it. The constructor stores capacity and external force before calling base.Initialize(), so that
 * call already sees them, and the LoadContent and SetBlendModes overrides supply the texture and
 * the alpha blending.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using IxveRix;
using IxveRix.GameSystem;
using IxveRix.Physics;
using IxveRix.Graphics.ParticleSystem;

namespace IxveRix.Graphics.ParticleSystem.CustomParticleSystems
{
    public class PSHammerSparks : ParticleSystem
    {
        public PSHammerSparks(
            bool drawOnTop,
            bool affectedByCameraPosition,
            int capacity,
            Vector3 externalForce)
            : base(drawOnTop, affectedByCameraPosition)
        {
            Settings.Capacity = capacity;
            Settings.ExternalForce = externalForce;

            base.Initialize();

            return;
        }

        protected override ParticleSystemSettings InitializeSettings()
        {
            // Zero means nothing spawns until a caller puts a burst size here.
            Settings.EmitPerSecond = 0;
            Settings.EmitPosition = new Vector3(100, 100, 0);
            Settings.EmitRange = new Vector3(50, 10, 30);
            Settings.MinimumVelocity = new Vector3(-160, -40, 0);
            Settings.MaximumVelocity = new Vector3(160, -80, 0);
            Settings.MinimumAcceleration = new Vector3(0, 0, 0);
            Settings.MaximumAcceleration = new Vector3(0, 0, 0);
            Settings.MinimumLifetime = 1;
            Settings.MaximumLifetime = 3;
            Settings.MinimumSize = 3;
            Settings.MaximumSize = 5;
            Settings.Colors = new Color[] { Color.White, Color.Yellow };
            Settings.DisplayColorsInOrder = false;

            // Sparks test for collisions and keep half their speed on a bounce, per the 0.5
            // restitution below.
            this.checkForCollision = true;
            this.Settings.CoefficientOfRestitution = 0.5f;

            RunOnce = true;

            return Settings;
        }

        protected override void LoadContent()
        {
            this.SetTexture(GameEngine.GameContent.Load<Texture2D>(@"Textures\Particles\particlefire2"));

            base.LoadContent();

            return;
        }

        protected override void SetBlendModes()
        {
            // Set the alpha blend mode.
            GameEngine.GraphicsDevice.RenderState.AlphaBlendEnable = true;
            GameEngine.GraphicsDevice.RenderState.SourceBlend = Blend.SourceAlpha;
            GameEngine.GraphicsDevice.RenderState.DestinationBlend = Blend.DestinationAlpha;

            return;
        }

        /// <summary>
        /// Treats EmitPerSecond as a one-time burst: the stored value is returned whole and then
        /// reset, so after a caller sets 20 the next call returns 20 and later calls return 0 until
        /// it is set again.
        /// </summary>
        protected override int ParticlesToEmitThisFrame()
        {
            int emitPerSec = Settings.EmitPerSecond;
            Settings.EmitPerSecond = 0;
            return emitPerSec;
        }
    }
}
