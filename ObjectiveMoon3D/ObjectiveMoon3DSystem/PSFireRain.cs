/*
 * A slow red fire rain: 10 particles per second from a 10-unit strip on X, with Y velocity bounds
 * of -1 and -5, no acceleration, lifetimes of 3 to 10 and sizes of 10 to 15. Unlike the booster
 * flame, these particles test for collisions, with restitution 0.7. Capacity and external force
 * are stored before base.Initialize(), and the texture and alpha blending come from the
 * LoadContent and SetBlendModes overrides.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using IxveRix;
using IxveRix.GameSystem;
using IxveRix.Physics;
using IxveRix.Graphics.ParticleSystem;

namespace GameEngine3D.ObjectiveMoon3DSystem
{
    public class PSFireRain : ParticleSystem
    {
        public PSFireRain(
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
            Settings.EmitPerSecond = 10;
            Settings.EmitPosition = new Vector3(0, 400, 0);
            Settings.EmitRange = new Vector3(10, 0, 0);
            Settings.MinimumVelocity = new Vector3(0, -1, 0);
            Settings.MaximumVelocity = new Vector3(0, -5, 0);
            Settings.MinimumAcceleration = new Vector3(0, 0, 0);
            Settings.MaximumAcceleration = new Vector3(0, 0, 0);
            Settings.MinimumLifetime = 3;
            // At 10 per second with lifetimes of up to 10, as many as 100 particles can be alive
            // at once, a number to weigh when picking capacity.
            Settings.MaximumLifetime = 10;
            Settings.MinimumSize = 10;
            Settings.MaximumSize = 15;
            Settings.Colors = new Color[] { Color.Red };
            Settings.DisplayColorsInOrder = false;
            this.Settings.CoefficientOfRestitution = 0.7f;

            // Turns on collision tests for this effect, unlike the booster flame.
            this.checkForCollision = true;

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
    }
}
