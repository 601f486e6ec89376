/*
 * Defines a red point-particle effect whose particles appear at the emit position at two per
 * second, stay still, and live half a second to 0.8 seconds, drawn with standard alpha blending.
 * Capacity and external force come from the caller; everything else is fixed in
 * InitializeSettings.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using IxveRix.Graphics.ParticleSystem;
using IxveRix.GameSystem;
using IxveRix.GameHelpers;

namespace GameEngine3D.ObjectiveMoon3DSystem
{
    public class PSLasersEnemy : ParticleSystem
    {
        /// <summary>
        /// Capacity and external force are written into Settings before Initialize is called, so
        /// they are already in place when initialization runs.
        /// </summary>
        public PSLasersEnemy(bool drawOnTop, bool affectedByCameraPosition, int capacity, Vector3 externalForce)
            : base(drawOnTop, affectedByCameraPosition)
        {
            Settings.Capacity = capacity;
            Settings.ExternalForce = externalForce;
            Initialize();
        }

        protected override ParticleSystemSettings InitializeSettings()
        {
            // At two per second with at most 0.8 s of life, no more than about two particles are
            // alive at once. Zero range, velocity and acceleration keep each one on the emit
            // point.
            Settings.EmitPerSecond = 2;
            Settings.EmitPosition = new Vector3(0, 400, 0); ;
            Settings.EmitRange = new Vector3(0, 0, 0);
            Settings.MinimumVelocity = new Vector3(0, 0, 0);
            Settings.MaximumVelocity = new Vector3(0, 0, 0);
            Settings.MinimumAcceleration = new Vector3(0, 0, 0);
            Settings.MaximumAcceleration = new Vector3(0, 0, 0);
            Settings.MinimumLifetime = 0.5f;
            Settings.MaximumLifetime = 0.8f;
            Settings.MinimumSize = 6f;
            Settings.MaximumSize = 10f;
            Settings.Colors = new Color[] { Color.Red };
            Settings.DisplayColorsInOrder = false;
            checkForCollision = false;
            Settings.CoefficientOfRestitution = 0.7f;

            return Settings;
        }

        protected override void LoadContent()
        {
            SetTexture(GameEngine.GameContent.Load<Texture2D>("Textures\\Particles\\light"));
            base.LoadContent();
        }

        protected override void SetBlendModes()
        {
            // Standard alpha blend: result = source × source alpha + destination × (1 − source
            // alpha), so a particle at alpha 0.5 mixes half and half with the scene behind it.
            GameEngine.GraphicsDevice.RenderState.AlphaBlendEnable = true;
            GameEngine.GraphicsDevice.RenderState.SourceBlend = Blend.SourceAlpha;
            GameEngine.GraphicsDevice.RenderState.DestinationBlend = Blend.InverseSourceAlpha; ;
        }
    }
}
