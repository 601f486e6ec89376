/*
 * Defines a one-shot spark burst. The constructor sets capacity and external force before calling
 * Initialize, and the settings leave EmitPerSecond at zero. ParticlesToEmitThisFrame returns
 * whatever count a caller stored in EmitPerSecond once, then zeroes it, so each assignment yields
 * a single burst.
 */
using IxveRix.GameSystem;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace IxveRix.Graphics.ParticleSystem.CustomParticleSystems
{
    public class PSSpikeSparks : ParticleSystem
    {
        //Constructor
        public PSSpikeSparks(bool drawOnTop, bool affectedByCameraPosition, int capacity, Vector3 externalForce)
            : base(drawOnTop,affectedByCameraPosition)
        {
            //Capacity of particles
            Settings.Capacity = capacity;
            //External Force
            Settings.ExternalForce = externalForce;
            //Initialize
            Initialize();
        }

        //This particle system is an explosion of sparks
        protected override ParticleSystemSettings InitializeSettings()
        {
            //Settings
            Settings.EmitPerSecond = 0;
            Settings.EmitPosition = new Vector3(100, 100, 0);
            Settings.EmitRange = new Vector3(30f, 0f, 30f);
            // X velocity spans -160 to 160 so sparks spread both ways, while both Y bounds are
            // negative.
            Settings.MinimumVelocity = new Vector3(-160, -40, 0);
            Settings.MaximumVelocity = new Vector3(160, -80, 0);
            Settings.MinimumAcceleration = new Vector3(0, 0, 0);
            Settings.MaximumAcceleration = new Vector3(0, 0, 0);
            // Lifetimes of 0.1 to 0.5 keep the burst short.
            Settings.MinimumLifetime = 0.1f;
            Settings.MaximumLifetime = 0.5f;
            Settings.MinimumSize = 3;
            Settings.MaximumSize = 5;
            Settings.Colors = new Color[] {Color.White,Color.Yellow};
            Settings.DisplayColorsInOrder = false;
            //Collisions
            checkForCollision = true;
            // Used when checkForCollision is on: a bounce keeps half the speed.
            Settings.CoefficientOfRestitution = 0.5f;
            //RunOnce
            RunOnce = true;
            return Settings;
        }

        //Load
        protected override void LoadContent()
        {
            SetTexture(GameEngine.GameContent.Load<Texture2D>("Textures\\Particles\\particlefire2"));
            base.LoadContent();
        }

        //Blend Modes
        protected override void SetBlendModes()
        {
            //Alpha Blending
            GameEngine.GraphicsDevice.RenderState.AlphaBlendEnable = true;
            // Each spark is weighted by its own alpha and the existing pixel by the destination
            // alpha.
            GameEngine.GraphicsDevice.RenderState.SourceBlend = Blend.SourceAlpha;
            GameEngine.GraphicsDevice.RenderState.DestinationBlend = Blend.DestinationAlpha;
        }

        //Calculate number of particles
        protected override int ParticlesToEmitThisFrame()
        {
            // Example: after a caller sets EmitPerSecond to 20, this call returns 20 and later
            // calls return 0 until it is set again.
            int particlesToEmit = Settings.EmitPerSecond;
            Settings.EmitPerSecond = 0;
            return particlesToEmit;
        }
    }
}
