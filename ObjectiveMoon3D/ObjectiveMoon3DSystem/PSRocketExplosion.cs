/*
 * Particle system for a one-shot fiery burst. Its particles get random XY velocities, short
 * lifetimes and colours from yellow to red, and RunOnce is set. Nothing is emitted until
 * Settings.EmitPerSecond is assigned from outside, after which ParticlesToEmitThisFrame uses up
 * that whole amount in a single frame.
 */
using IxveRix.Graphics.ParticleSystem;
using IxveRix.GameSystem;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using IxveRix.GameHelpers;

namespace GameEngine3D.ObjectiveMoon3DSystem
{
    public class PSRocketExplosion : ParticleSystem
    {
        #region Constructors

        public PSRocketExplosion(bool drawOnTop, bool affectedByCameraPosition, int capacity, Vector3 externalForce)
            : base(drawOnTop, affectedByCameraPosition)
        {
            Settings.Capacity = capacity;
            Settings.ExternalForce = externalForce;
            Initialize();
        }

        #endregion Constructors

        #region Public and Protected Methods

        protected override ParticleSystemSettings InitializeSettings()
        {
            // A zero rate leaves the system idle until EmitPerSecond is set from outside.
            Settings.EmitPerSecond = 0;
            Settings.EmitPosition = new Vector3(100, 100, 0);
            Settings.EmitRange = Vector3.Zero;
            // Velocities are random within ±30 in X and Y with zero Z, so the burst spreads flat
            // in the XY plane.
            Settings.MinimumVelocity = new Vector3(-30, -30, 0f);
            Settings.MaximumVelocity = new Vector3(30, 30, 0f);
            Settings.MinimumAcceleration = new Vector3(0.0f, 0.0f, 0.0f);
            Settings.MaximumAcceleration = new Vector3(0, 0, 0);

            Settings.MinimumLifetime = 0.5f;
            Settings.MaximumLifetime = 1.5f;
            Settings.MinimumSize = 35;
            Settings.MaximumSize = 50;
            Settings.Colors = new Color[] { Color.Yellow, Color.OrangeRed, Color.Red };
            Settings.DisplayColorsInOrder = false;
            // Particles ignore collision objects, so UpdatePotentialAreas never fills a collision
            // list for this system.
            checkForCollision = false;
            Settings.CoefficientOfRestitution = 0.3f;
            RunOnce = true;
            return Settings;
        }

        protected override void LoadContent()
        {
            SetTexture(GameEngine.GameContent.Load<Texture2D>(@"Textures\Particles\particlefire"));
            base.LoadContent();
        }


        protected override void SetBlendModes()
        {
            GameEngine.GraphicsDevice.RenderState.AlphaBlendEnable = true;
            GameEngine.GraphicsDevice.RenderState.SourceBlend = Blend.SourceAlpha;
            GameEngine.GraphicsDevice.RenderState.DestinationBlend = Blend.DestinationAlpha;
        }

        /// <summary>
        /// Returns the whole stored rate once and resets it to 0, so setting EmitPerSecond to 60
        /// emits 60 particles in one frame and none afterwards.
        /// </summary>
        protected override int ParticlesToEmitThisFrame()
        {
            int perSecond = Settings.EmitPerSecond;
            Settings.EmitPerSecond = 0;
            return perSecond;
        }

        #endregion Public and Protected Methods
    }
}
