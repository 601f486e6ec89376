using IxveRix.Graphics.ParticleSystem;
using IxveRix.GameSystem;
using IxveRix.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameEngine3D.ObjectiveMoon3DSystem
{
    #region Menu Start Particle System
    /// <summary>
    /// An example of how to use the base class by deriving from it and overriding the
    /// base members.
    /// </summary>
    public class PSMenuItem : ParticleSystem
    {
        public PSMenuItem(bool drawOnTop, bool affectedByCameraPosition, int capacity, Vector3 externalForce)
            : base(drawOnTop, affectedByCameraPosition)
        {
            // base settings class; this must come before the call to
            // the base initialize method since that method relies on the
            // values being set.
            Settings.Capacity = capacity;
            Settings.ExternalForce = externalForce;

            // Call the initialize method.
            base.Initialize();
        }

        /// <summary>
        ///  Configure the settings for this class here.
        /// </summary>
        /// <returns>this class's ParticleSystemSettings object</returns>
        protected override ParticleSystemSettings InitializeSettings()
        {
            // set particle emitter settings (do not set emit amount)
            Settings.EmitPerSecond = 1;
            Settings.EmitPosition = new Vector3(50, 450, 0);
            Settings.EmitRange = new Vector3(20, 20, 0);
            Settings.MinimumVelocity = new Vector3(0, 0, 0);
            Settings.MaximumVelocity = new Vector3(0, 0, 0);
            Settings.MinimumAcceleration = new Vector3(0, 0, 0);
            Settings.MaximumAcceleration = new Vector3(0, 0, 0);
            Settings.MinimumLifetime = 1.0f;
            Settings.MaximumLifetime = 1.0f;
            Settings.MinimumSize = 10f;
            Settings.MaximumSize = 12f;
            Settings.Colors = new Color[1] { Color.Red };
            Settings.DisplayColorsInOrder = false;
            checkForCollision = false;

            return Settings;
        }

        /// <summary>
        /// Loads the particle's texture.
        /// </summary>
        protected override void LoadContent()
        {
            SetTexture(GameEngine.GameContent.Load<Texture2D>("Textures\\Particles\\particle2"));
            base.LoadContent();
        }

        /// <summary>
        /// Set Blend Modes
        /// </summary>
        protected override void SetBlendModes()
        {
            GameEngine.GraphicsDevice.RenderState.AlphaBlendEnable = true;
            GameEngine.GraphicsDevice.RenderState.SourceBlend = Blend.SourceAlpha;
            GameEngine.GraphicsDevice.RenderState.DestinationBlend = Blend.DestinationAlpha;
        }
    }
    #endregion

    #region Fireworks Explosion Particle System
    /// <summary>
    /// An example of how to use the base class by deriving from it and overriding the
    /// base members.
    /// </summary>
    public class PSFireworksExplosion : ParticleSystem
    {
        public PSFireworksExplosion(bool drawOnTop, bool affectedByCameraPosition, int capacity, Vector3 externalForce)
            : base(drawOnTop, affectedByCameraPosition)
        {
            Settings.Capacity = capacity;
            Settings.ExternalForce = externalForce;

            // Call the initialize method.
            base.Initialize();
        }

        /// <summary>
        ///  Configure the settings for this class here.
        /// </summary>
        /// <returns>this class's ParticleSystemSettings object</returns>
        protected override ParticleSystemSettings InitializeSettings()
        {
            // set particle emitter settings (do not set emit amount)
            Settings.EmitPerSecond = 0;
            Settings.EmitPosition = new Vector3(100, 100, 0);
            Settings.MinimumVelocity = new Vector3(-60, -60, 0);
            Settings.MaximumVelocity = new Vector3(60,  60, 0);
            Settings.MinimumAcceleration = new Vector3(0, 0, 0);
            Settings.MaximumAcceleration = new Vector3(0, 0, 0);
            Settings.MinimumLifetime = 1.5f;
            Settings.MaximumLifetime = 1.5f;
            Settings.MinimumSize = 15.0f;
            Settings.MaximumSize = 20.0f;
            Settings.Colors = new Color[5] { Color.Yellow, Color.OrangeRed, Color.Red, Color.Green, Color.Blue };
            Settings.DisplayColorsInOrder = false;
            checkForCollision = false;
            Settings.CoefficientOfRestitution = 0.3f;
            RunOnce = true;

            return Settings;
        }

        /// <summary>
        /// Loads the particle's texture.
        /// </summary>
        protected override void LoadContent()
        {
            SetTexture(GameEngine.GameContent.Load<Texture2D>("Textures\\Particles\\particle2"));
            base.LoadContent();
        }

        /// <summary>
        /// Set Blend Modes
        /// </summary>
        protected override void SetBlendModes()
        {
            GameEngine.GraphicsDevice.RenderState.AlphaBlendEnable = true;
            GameEngine.GraphicsDevice.RenderState.SourceBlend = Blend.SourceAlpha;
            GameEngine.GraphicsDevice.RenderState.DestinationBlend = Blend.DestinationAlpha;
        }

        /// <summary>
        /// Generate number of particles to emit this frame.
        /// </summary>
        /// <returns>Number of particles to emit this frame.</returns>
        protected override int ParticlesToEmitThisFrame()
        {
            int emit = Settings.EmitPerSecond;
            Settings.EmitPerSecond = 0;
            return emit;
        }
        #endregion
    }
}
