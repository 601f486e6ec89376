/*
 * Defines a one-shot burst system. It emits nothing until its owner sets EmitPerSecond, then
 * releases that many particles in a single frame and goes quiet again. TurretEnemy uses it as its
 * muzzle burst, setting EmitPerSecond to Capacity at launch.
 */
using Microsoft.Xna.Framework;
using IxveRix;
using IxveRix.Physics;
using Microsoft.Xna.Framework.Graphics;
using IxveRix.GameSystem;
using IxveRix.Graphics.ParticleSystem;

namespace GameEngine3D.ObjectiveMoon3DSystem
{
    public class PSRotatingDetectorAtLaunch : ParticleSystem
    {
        public PSRotatingDetectorAtLaunch(bool drawOnTop, bool affectedByCameraPosition, int capacity,
                                         Vector3 externalForce)
            : base(drawOnTop, affectedByCameraPosition)
        {
            this.Settings.Capacity = capacity;
            this.Settings.ExternalForce = externalForce;
            this.Initialize();
        }

        protected override ParticleSystemSettings InitializeSettings()
        {
            // Zero keeps the system silent until EmitPerSecond is set from outside.
            Settings.EmitPerSecond = 0;
            Settings.EmitPosition = new Vector3(100, 100, 0);
            Settings.EmitRange = Vector3.Zero;
            // Velocities spread ±5 on X and ±15 on Y; TurretEnemy replaces both bounds with its
            // own muzzle-relative range.
            Settings.MinimumVelocity = new Vector3(-5, -15, 0);
            Settings.MaximumVelocity = new Vector3(5, 15, 0);
            Settings.MinimumAcceleration = new Vector3(0, 0, 0);
            Settings.MaximumAcceleration = new Vector3(0, 0, 0);

            Settings.MinimumLifetime = 0.5f;
            Settings.MaximumLifetime = 1.5f;
            Settings.MinimumSize = 35;
            Settings.MaximumSize = 50;
            Settings.Colors = new Color[] { Color.White };
            Settings.DisplayColorsInOrder = false;
            this.checkForCollision = false;
            Settings.CoefficientOfRestitution = 0.3f;

            this.RunOnce = true;
            return Settings;
        }

        protected override void LoadContent()
        {
            this.SetTexture(GameEngine.GameContent.Load<Texture2D>(@"Textures\Particles\firepar"));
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
            // Hands out the whole EmitPerSecond count as this frame's emission and then zeroes it,
            // so setting 20 yields 20 particles once, not 20 per second.
            int temp = Settings.EmitPerSecond;
            Settings.EmitPerSecond = 0;
            return temp;
        }
    }
}
