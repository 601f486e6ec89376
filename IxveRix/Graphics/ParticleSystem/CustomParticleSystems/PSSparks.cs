/*
 * Sets up a one-shot spark burst on the shared particle system: velocity between (0,-1,0) and
 * (0,-5,0), a half-second lifetime, white and yellow colours, and 30 percent of reflected velocity
 * kept when hitting objects. A caller sets EmitPerSecond to the burst size, and the next Update
 * emits that many at once.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Graphics;
using IxveRix.GameSystem;
using Microsoft.Xna.Framework.Net;

namespace IxveRix.Graphics.ParticleSystem.CustomParticleSystems
{
    public class PSSparks : ParticleSystem
    {
        public PSSparks(bool drawOnTop, bool affectedByCameraPosition, int capacity, Vector3 externalForce)
            : base(drawOnTop, affectedByCameraPosition)
        {
            Settings.Capacity = capacity;
            Settings.ExternalForce = externalForce;
            // Capacity must be set before Initialize, because Initialize sizes the particle pool
            // from it after clamping to the shared vertex buffer.
            Initialize();
        }

        protected override ParticleSystemSettings InitializeSettings()
        {
            // Emitter Settings
            Settings.EmitPerSecond = 0;
            Settings.EmitPosition = new Vector3(100, 100, 0);
            Settings.EmitRange = Vector3.Zero;

            // Velocity Settings
            Settings.MinimumVelocity = new Vector3(0, -1, 0);
            Settings.MaximumVelocity = new Vector3(0, -5, 0);

            // Acceleration Settings
            Settings.MinimumAcceleration = new Vector3(0,0, 0);
            Settings.MaximumAcceleration = new Vector3(0, 0, 0);

            // Lifetime Settings
            Settings.MinimumLifetime = 0.5f;
            Settings.MaximumLifetime = 0.5f;

            // Size Settings
            Settings.MinimumSize = 3;
            Settings.MaximumSize = 5;

            // Colour Settings
            Settings.Colors = new Color[2] { Color.White, Color.Yellow };
            Settings.DisplayColorsInOrder = false;

            // Collision settings
            checkForCollision = true;
            Settings.CoefficientOfRestitution = 0.3f;

            // The base stops emitting once capacity is spent, and it skips Update once every
            // particle has died until RunOnce is set true again.
            RunOnce = true;

            return Settings;
        }

        protected override void LoadContent()
        {
            SetTexture(GameEngine.GameContent.Load<Texture2D>("Textures\\Particles\\particlefire2"));
            base.LoadContent();
        }

        protected override void SetBlendModes()
        {
            GameEngine.GraphicsDevice.RenderState.AlphaBlendEnable = true;
            GameEngine.GraphicsDevice.RenderState.SourceBlend = Blend.SourceAlpha;
            // The DestinationAlpha factor keeps the background scaled by its own alpha instead of
            // fading it by the spark's alpha.
            GameEngine.GraphicsDevice.RenderState.DestinationBlend = Blend.DestinationAlpha;
        }

        protected override int ParticlesToEmitThisFrame()
        {
            int particlesToEmitThisFrame = Settings.EmitPerSecond;
            // Zeroing makes a burst one frame long: EmitPerSecond 20 creates up to 20 particles in
            // the next Update, then none.
            Settings.EmitPerSecond = 0;
            return particlesToEmitThisFrame;
        }
    }
}
