/*
 * A small, constant booster flame: 15 particles per second from a 10-unit strip on X, each with a
 * fixed (0, -1, 0) velocity, no acceleration, a lifetime of 0.2 to 0.5 and a size of 3 to 6, all
 * white. Collision checking is off. The constructor stores capacity and external force before
 * base.Initialize(), and the LoadContent and SetBlendModes overrides supply the fire texture and
 * alpha blending.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using IxveRix;
using IxveRix.GameSystem;
using IxveRix.Physics;
using IxveRix.Graphics.ParticleSystem;

namespace GameEngine3D.ObjectiveMoon3DSystem
{
    public class PSBoosterFire : ParticleSystem
    {
        public PSBoosterFire(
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
            Settings.EmitPerSecond = 15;
            // Starting value only; Settings.EmitPosition can be rewritten later, as
            // TurretBulletEnemy does for its emitter.
            Settings.EmitPosition = new Vector3(50, 450, 0);
            Settings.EmitRange = new Vector3(10, 0, 0);
            Settings.MinimumVelocity = new Vector3(0, -1, 0);
            Settings.MaximumVelocity = new Vector3(0, -1, 0);
            Settings.MinimumAcceleration = new Vector3(0, 0, 0);
            Settings.MaximumAcceleration = new Vector3(0, 0, 0);
            Settings.MinimumLifetime = 0.2f;
            Settings.MaximumLifetime = 0.5f;
            Settings.MinimumSize = 3;
            Settings.MaximumSize = 6;
            Settings.Colors = new Color[] { Color.White };
            Settings.DisplayColorsInOrder = false;
            this.Settings.CoefficientOfRestitution = 0.6f;

            this.checkForCollision = false;

            return Settings;
        }

        protected override void LoadContent()
        {
            this.SetTexture(GameEngine.GameContent.Load<Texture2D>(@"Textures\Particles\particlefire"));

            base.LoadContent();

            return;
        }

        protected override void SetBlendModes()
        {
            // Set the alpha blend mode.
            GameEngine.GraphicsDevice.RenderState.AlphaBlendEnable = true;
            // The source color is weighted by its own alpha and the color already on screen by the
            // destination alpha.
            GameEngine.GraphicsDevice.RenderState.SourceBlend = Blend.SourceAlpha;
            GameEngine.GraphicsDevice.RenderState.DestinationBlend = Blend.DestinationAlpha;

            return;
        }
    }
}
