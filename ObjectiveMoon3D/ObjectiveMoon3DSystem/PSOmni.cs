/*
 * Defines a white point-particle effect emitted two per second at a fixed position, with no
 * spread, motion or acceleration. Particles live 0.5 to 1 second and are drawn with standard alpha
 * blending. Capacity and external force come from the caller and are set before Initialize runs;
 * the rest is fixed in InitializeSettings.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using IxveRix.Graphics.ParticleSystem;
using IxveRix.GameSystem;
using IxveRix.GameHelpers;

namespace GameEngine3D.ObjectiveMoon3DSystem
{
    public class PSOmni : ParticleSystem
    {
        public PSOmni(bool drawOnTop, bool affectedByCameraPosition, int capacity, Vector3 externalForce)
            : base(drawOnTop, affectedByCameraPosition)
        {
            Settings.Capacity = capacity;
            Settings.ExternalForce = externalForce;
            Initialize();
        }

        protected override ParticleSystemSettings InitializeSettings()
        {
            // Two per second with at most 1 s of life keeps about two particles alive at once,
            // each between 3 and 6 in size and sitting on the emit point.
            Settings.EmitPerSecond = 2;
            Settings.EmitPosition = new Vector3(50, 450, 0);
            Settings.EmitRange = new Vector3(0, 0, 0);
            Settings.MinimumVelocity = new Vector3(0, 0, 0);
            Settings.MaximumVelocity = new Vector3(0, 0, 0);
            Settings.MinimumAcceleration = new Vector3(0, 0, 0);
            Settings.MaximumAcceleration = new Vector3(0, 0, 0);
            Settings.MinimumLifetime = 0.5f;
            Settings.MaximumLifetime = 1.0f;
            Settings.MinimumSize = 3f;
            Settings.MaximumSize = 6f;
            Settings.Colors = new Color[] { Color.White };
            Settings.DisplayColorsInOrder = false;
            // Collision checks are off, so the particles are not tested against the scene.
            checkForCollision = false;

            return Settings;
        }

        protected override void LoadContent()
        {
            SetTexture(GameEngine.GameContent.Load<Texture2D>("Textures\\Particles\\particle2"));
            base.LoadContent();
        }

        protected override void SetBlendModes()
        {
            // Alpha blending weights each particle by its own alpha and the scene behind by one
            // minus that alpha.
            GameEngine.GraphicsDevice.RenderState.AlphaBlendEnable = true;
            GameEngine.GraphicsDevice.RenderState.SourceBlend = Blend.SourceAlpha;
            GameEngine.GraphicsDevice.RenderState.DestinationBlend = Blend.InverseSourceAlpha;
        }
    }
}
