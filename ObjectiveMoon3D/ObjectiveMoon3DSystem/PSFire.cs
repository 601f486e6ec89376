/*
 * Defines two particle effects on the engine's ParticleSystem base; each loads its own texture and
 * draws additively. Each constructor stores capacity and external force in Settings and then calls
 * Initialize, and InitializeSettings fills in the rest without touching those two values. PSFire
 * emits a steady stream at a fixed rate. PSRocketLauncherAtLaunch emits nothing until
 * EmitPerSecond is set from outside, then releases that many particles in a single frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;
using IxveRix.Graphics.ParticleSystem;
using IxveRix.GameSystem;

namespace GameEngine3D.ObjectiveMoon3DSystem
{
    //ObjectiveMoon3D Particle Systems and Settings

    /// <summary>
    /// Set of common settings used by PSRocketLauncherAtLaunch particle system effect
    /// </summary>
    #region PSRocketLauncherAtLaunch

    public class PSRocketLauncherAtLaunch : ParticleSystem
    {
        public PSRocketLauncherAtLaunch(bool drawOnTop, bool affectedByCameraPosition, int capacity,
            Vector3 externalForce)
            : base(drawOnTop, affectedByCameraPosition)
        {
            Settings.Capacity = capacity;
            Settings.ExternalForce = externalForce;
            Initialize();
        }

        protected override ParticleSystemSettings InitializeSettings()
        {
            // A zero emission rate plus RunOnce makes this a burst effect. The velocity spread of
            // ±5 on x and ±15 on y scatters particles more along y than x.
            Settings.EmitPerSecond = 0;
            Settings.EmitPosition = new Vector3(100f, 100f, 0f);
            Settings.EmitRange = Vector3.Zero;
            Settings.MinimumVelocity = new Vector3(-5f, -15f, 0f);
            Settings.MaximumVelocity = new Vector3(5f, 15f, 0f);
            Settings.MinimumAcceleration = new Vector3(0f, 0f, 0f);
            Settings.MaximumAcceleration = new Vector3(0f, 0f, 0f);
            Settings.MinimumLifetime = 0.5f;
            Settings.MaximumLifetime = 1f;
            Settings.MinimumSize = 10f;
            Settings.MaximumSize = 15f;
            Settings.Colors = new Color[] { Color.White };
            Settings.DisplayColorsInOrder = false;

            checkForCollision = false;
            Settings.CoefficientOfRestitution = 0.3f;
            this.RunOnce = true;
            return this.Settings;
        }

        protected override void LoadContent()
        {
            SetTexture(GameEngine.GameContent.Load<Texture2D>("Textures\\Particles\\firepar"));
            base.LoadContent();
        }

        protected override void SetBlendModes()
        {
            // SourceAlpha/One adds each particle's colour to the frame, so overlapping particles
            // brighten.
            GameEngine.GraphicsDevice.RenderState.AlphaBlendEnable = true;
            GameEngine.GraphicsDevice.RenderState.SourceBlend = Blend.SourceAlpha;
            GameEngine.GraphicsDevice.RenderState.DestinationBlend = Blend.One;
        }

        /// <summary>
        /// EmitPerSecond acts as a one-shot counter: it is returned whole and then reset. Setting
        /// it to 20 emits 20 particles in the next frame and none after.
        /// </summary>
        protected override int ParticlesToEmitThisFrame()
        {
            int particlesToEmit = Settings.EmitPerSecond;
            Settings.EmitPerSecond = 0;
            return particlesToEmit;
        }

    }
    #endregion

    #region PSFire

    /// <summary>
    /// Unlike the launch burst, PSFire keeps the base class's ParticlesToEmitThisFrame, so its rate
    /// of 15 per second is not reset after a frame.
    /// </summary>
    public class PSFire : ParticleSystem
    {
        public PSFire(bool drawOnTop, bool affectedByCameraPosition, int capacity, Vector3 externalForce)
            : base(drawOnTop, affectedByCameraPosition)
        {
            Settings.Capacity = capacity;
            Settings.ExternalForce = externalForce;
            Initialize();
        }

        protected override ParticleSystemSettings InitializeSettings()
        {
            Settings.EmitPerSecond = 15;
            Settings.EmitPosition = new Vector3(50f, 450f, 0f);
            Settings.EmitRange = new Vector3(15f, 0f, 0f);
            // The fixed velocity (0,1,0) and acceleration (0,0.5,0) move every particle along +y
            // at the same rate, while lifetimes of 1 to 2 s and sizes of 5 to 15 supply the
            // variation.
            Settings.MinimumVelocity = new Vector3(0f, 1f, 0f);
            Settings.MaximumVelocity = new Vector3(0f, 1f, 0f);
            Settings.MinimumAcceleration = new Vector3(0f, 0.5f, 0f);
            Settings.MaximumAcceleration = new Vector3(0f, 0.5f, 0f);
            Settings.MinimumLifetime = 1f;
            Settings.MaximumLifetime = 2f;
            Settings.MinimumSize = 5f;
            Settings.MaximumSize = 15f;
            Settings.Colors = new Color[] { Color.White };
            Settings.DisplayColorsInOrder = false;
            Settings.CoefficientOfRestitution = 0.6f;
            checkForCollision = false;

            return Settings;
        }

        protected override void LoadContent()
        {
            SetTexture(GameEngine.GameContent.Load<Texture2D>("Textures\\Particles\\particlefire"));
            base.LoadContent();
        }

        protected override void SetBlendModes()
        {
            GameEngine.GraphicsDevice.RenderState.AlphaBlendEnable = true;
            GameEngine.GraphicsDevice.RenderState.SourceBlend = Blend.SourceAlpha;
            GameEngine.GraphicsDevice.RenderState.DestinationBlend = Blend.One;
        }

    }
    #endregion
}
