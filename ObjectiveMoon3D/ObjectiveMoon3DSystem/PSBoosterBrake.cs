/*
 * Sets up a continuous stream of short-lived small white particles from a fixed position, using
 * the default per-frame emission and no collision checks. It follows the same constructor,
 * texture-loading and blend-setup pattern as the level-start burst.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using IxveRix.Graphics.ParticleSystem;
using IxveRix.GameSystem;

namespace GameEngine3D.ObjectiveMoon3DSystem
{
    public class PSBoosterBrake : ParticleSystem
    {
        /// <summary>
        /// Capacity and external force are set before Initialize, and InitializeSettings below
        /// leaves both untouched, so the caller's values remain in place.
        /// </summary>
        public PSBoosterBrake(bool drawOnTop, bool affectedByCameraPosition, int capacity, Vector3 externalForce)
            : base(drawOnTop, affectedByCameraPosition)
        {
            Settings.Capacity = capacity;
            Settings.ExternalForce = externalForce;
            Initialize();
        }

        protected override ParticleSystemSettings InitializeSettings()
        {
            Settings.EmitPerSecond = 15;
            Settings.EmitPosition = new Vector3(50, 450, 0);
            Settings.EmitRange = new Vector3(10, 0, 0);
            // Minimum and maximum are equal, so every particle moves at exactly -1 on y with no
            // spread. Lifetimes of 0.2 to 0.3 keep the trail short.
            Settings.MinimumVelocity = new Vector3(0, -1, 0);
            Settings.MaximumVelocity = new Vector3(0, -1, 0);
            Settings.MinimumAcceleration = new Vector3(0, 0, 0);
            Settings.MaximumAcceleration = new Vector3(0, 0, 0);
            Settings.MinimumLifetime = 0.2f;
            Settings.MaximumLifetime = 0.3f;
            Settings.MinimumSize = 3;
            Settings.MaximumSize = 5;
            Settings.Colors = new Color[] { Color.White };
            Settings.DisplayColorsInOrder = false;
            Settings.CoefficientOfRestitution = 0.6f;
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
            // Uses source-alpha over destination-alpha blending, the same as the level-start
            // burst.
            GameEngine.GraphicsDevice.RenderState.AlphaBlendEnable = true;
            GameEngine.GraphicsDevice.RenderState.SourceBlend = Blend.SourceAlpha;
            GameEngine.GraphicsDevice.RenderState.DestinationBlend = Blend.DestinationAlpha;
        }

    }
}
