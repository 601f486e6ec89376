/*
 * Configures a particle system that emits tomato-red particles moving straight down from a point
 * 400 units up the Y axis. The constructor stores capacity and external force in the shared
 * Settings object, then initializes the base system; the overrides supply emission values, the
 * particle texture and alpha blend states.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;
using IxveRix.Graphics.ParticleSystem;
using IxveRix.GameSystem;

namespace GameEngine3D.ObjectiveMoon3DSystem
{
    public class PSLaser : ParticleSystem
    {
        public PSLaser(bool drawOnTop, bool affectedByCameraPosition, int capacity, Vector3 externalForce) :
            base(drawOnTop, affectedByCameraPosition)
        {
            // Capacity and external force are written before base.Initialize runs, so they are
            // already in Settings at that point.
            Settings.Capacity = capacity;
            Settings.ExternalForce = externalForce;

            base.Initialize();
        }


        /// <summary>
        /// Initilize ParticleSystemSettings
        /// </summary>
        protected override ParticleSystemSettings InitializeSettings()
        {
            Settings.EmitPerSecond = 2;
            Settings.EmitPosition = new Vector3(0, 400, 0);
            Settings.EmitRange = new Vector3(0, 2, 0);
            // Minimum and maximum velocity are equal, so every particle moves at (0, -1, 0) with
            // zero acceleration.
            Settings.MinimumVelocity = new Vector3(0, -1, 0);
            Settings.MaximumVelocity = new Vector3(0, -1, 0);
            Settings.MinimumAcceleration = new Vector3(0, 0, 0);
            Settings.MaximumAcceleration = new Vector3(0, 0, 0);
            Settings.MinimumLifetime = 0.8f;
            Settings.MaximumLifetime = 1f;
            Settings.MinimumSize = 6f;
            Settings.MaximumSize = 10f;
            // With only one color, DisplayColorsInOrder cannot change the result.
            Settings.Colors = new Color[] { Color.Tomato };
            Settings.DisplayColorsInOrder = false;
            checkForCollision = false;
            Settings.CoefficientOfRestitution = 0.7f;

            return Settings;
        }


        /// <summary>
        /// LoadContent
        /// </summary>
        protected override void LoadContent()
        {
            // The texture is set before base.LoadContent runs.
            SetTexture(GameEngine.GameContent.Load<Texture2D>("Textures\\Particles\\particle0"));

            base.LoadContent();
        }


        /// <summary>
        /// SetBlendModes
        /// </summary>
        protected override void SetBlendModes()
        {
            GameEngine.GraphicsDevice.RenderState.AlphaBlendEnable = true;

            // Each incoming pixel is weighted by its own alpha and added to the framebuffer color,
            // which is weighted by the framebuffer's alpha.
            GameEngine.GraphicsDevice.RenderState.SourceBlend = Blend.SourceAlpha;
            GameEngine.GraphicsDevice.RenderState.DestinationBlend = Blend.DestinationAlpha;
        }
    }
}
