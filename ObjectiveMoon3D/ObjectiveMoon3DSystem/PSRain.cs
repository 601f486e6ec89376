/*
 * A rain particle effect. The constructor sets capacity and external force before calling
 * `Initialize`. `InitializeSettings` fills in the rest of the same `Settings` object and returns
 * it. Particles are loaded with one texture and drawn with alpha blending.
 */
using IxveRix.Graphics.ParticleSystem;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using IxveRix.GameSystem;

namespace GameEngine3D.ObjectiveMoon3DSystem
{
    public class PSRain : ParticleSystem
    {
        public PSRain(bool drawOnTop, bool affectedByCameraPosition,
                                int capacity, Vector3 externalForce)
            : base(drawOnTop, affectedByCameraPosition)
        {
            // These two are set before `Initialize`, and `InitializeSettings` does not overwrite
            // them.
            Settings.Capacity = capacity;
            Settings.ExternalForce = externalForce;
 
            Initialize();
        }

        protected override ParticleSystemSettings InitializeSettings()
        {
            Settings.EmitPerSecond = 15;
            // Particles start at height 400, spread along x by `EmitRange`, and move down at a
            // speed between 1 and 5 with no acceleration.
            Settings.EmitPosition = new Vector3(0, 400, 0);
            Settings.EmitRange = new Vector3(10, 0, 0);
            Settings.MinimumVelocity = new Vector3(0, -1f, 0);
            Settings.MaximumVelocity = new Vector3(0, -5f, 0);
            Settings.MinimumAcceleration = new Vector3(0, 0, 0);
            Settings.MaximumAcceleration = new Vector3(0, 0, 0);
            // Each particle lives between 3 and 10 seconds.
            Settings.MinimumLifetime = 3;
            Settings.MaximumLifetime = 10;
            Settings.MinimumSize = 10;
            Settings.MaximumSize = 10;
            Settings.Colors =
                new Color[] { Color.White, Color.LightBlue };
            Settings.DisplayColorsInOrder = false;

            // Collision checking lets particles bounce; a restitution of 0.7 keeps 70% of the
            // speed along the collision normal.
            checkForCollision = true;
            Settings.CoefficientOfRestitution = 0.7f;            

            return Settings;
        }

        protected override void LoadContent()
        {
            base.SetTexture(GameEngine.GameContent.Load<Texture2D>(@"Textures\Particles\particlefire2"));

            base.LoadContent();
        }

        protected override void SetBlendModes()
        {
            // Each particle is weighted by its own alpha, and the existing pixel by its alpha, so
            // particles brighten rather than replace what lies behind them.
            GameEngine.GraphicsDevice.RenderState.AlphaBlendEnable = true;
            GameEngine.GraphicsDevice.RenderState.SourceBlend = Blend.SourceAlpha;
            GameEngine.GraphicsDevice.RenderState.DestinationBlend = Blend.DestinationAlpha;
        }
    }
}
