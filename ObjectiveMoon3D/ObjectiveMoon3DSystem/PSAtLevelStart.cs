/*
 * Sets up a one-shot burst of white light particles. The emission rate starts at zero, and
 * ParticlesToEmitThisFrame hands out whatever count was placed in EmitPerSecond and then clears
 * it, so each count written produces a single burst. Particles leave one point with random x/y
 * velocities and bounce when collision checks hit.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using IxveRix.Graphics.ParticleSystem;
using IxveRix.GameSystem;

namespace GameEngine3D.ObjectiveMoon3DSystem
{
    public class PSAtLevelStart : ParticleSystem
    {
        public PSAtLevelStart(bool drawOnTop, bool affectedByCameraPosition, int capacity, Vector3 externalForce)
            : base(drawOnTop, affectedByCameraPosition)
        {
            Settings.Capacity = capacity;
            Settings.ExternalForce = externalForce;
            Initialize();
        }

        protected override ParticleSystemSettings InitializeSettings()
        {
            // Zero means nothing is emitted until a count is written here; see
            // ParticlesToEmitThisFrame.
            Settings.EmitPerSecond = 0;
            Settings.EmitPosition = new Vector3(100, 100, 0);
            Settings.EmitRange = Vector3.Zero;
            // Velocities span -800 to 800 on x and y with z fixed at 0, so the burst spreads only
            // in the x-y plane.
            Settings.MinimumVelocity = new Vector3(-800, -800, 0);
            Settings.MaximumVelocity = new Vector3(800, 800, 0);
            Settings.MinimumAcceleration = new Vector3(0, 0, 0);
            Settings.MaximumAcceleration = new Vector3(0, 0, 0);
            Settings.MinimumLifetime = 1.5f;
            Settings.MaximumLifetime = 3.5f;
            Settings.MinimumSize = 8;
            Settings.MaximumSize = 10;
            Settings.Colors = new Color[] { Color.White };
            Settings.DisplayColorsInOrder = false;
            checkForCollision = true;
            Settings.CoefficientOfRestitution = 0.3f;
            RunOnce = true;

            return Settings;
        }

        protected override void LoadContent()
        {
            SetTexture(GameEngine.GameContent.Load<Texture2D>("Textures\\Particles\\light"));
            base.LoadContent();
        }

        protected override void SetBlendModes()
        {
            GameEngine.GraphicsDevice.RenderState.AlphaBlendEnable = true;
            GameEngine.GraphicsDevice.RenderState.SourceBlend = Blend.SourceAlpha;
            GameEngine.GraphicsDevice.RenderState.DestinationBlend = Blend.DestinationAlpha;
        }

        protected override int ParticlesToEmitThisFrame()
        {
            // Reads the pending count and zeroes it. For example, setting EmitPerSecond to 50
            // yields 50 particles on the next frame and 0 on every later one.
            int particleNeeded = Settings.EmitPerSecond;
            //set 0 emitPerSecond value to stop emitting
            Settings.EmitPerSecond = 0;
            return particleNeeded;
        }
    }
}
