/*
 * Sets up a four-color emitter whose particles start at (0, 400, 0) and move slowly along negative
 * Y with no acceleration. The constructor stores capacity and external force, then calls
 * Initialize. The settings start EmitPerSecond at zero, and because ParticlesToEmitThisFrame is
 * not overridden here, emission follows the base class's use of that value.
 */
using IxveRix.GameSystem;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameEngine3D.ObjectiveMoon3DSystem
{
    /// <summary>
    /// The base type is written in full because its namespace is not imported.
    /// </summary>
    public class PSFireworksFountain : IxveRix.Graphics.ParticleSystem.ParticleSystem
    {
        //Constructor
        public PSFireworksFountain(bool drawOnTop, bool affectedByCameraPosition, int capacity, Vector3 externalForce)
            :base(drawOnTop,affectedByCameraPosition)
        {
            //Capacity of particles
            Settings.Capacity = capacity;
            //External Force
            Settings.ExternalForce = externalForce;
            //Initialize
            Initialize();
        }
        
        protected override IxveRix.Graphics.ParticleSystem.ParticleSystemSettings InitializeSettings()
        {
            //Settings
            Settings.EmitPerSecond = 0;
            Settings.EmitPosition = new Vector3(0, 400, 0);
            Settings.EmitRange = new Vector3(0f, 0f, 0f);
            // Velocity has only a Y part, between -1 and -5.
            Settings.MinimumVelocity = new Vector3(0, -1, 0);
            Settings.MaximumVelocity = new Vector3(0, -5, 0);
            Settings.MinimumAcceleration = new Vector3(0, 0, 0);
            Settings.MaximumAcceleration = new Vector3(0, 0, 0);
            // Lifetimes of 3 to 5 and sizes of 10 to 15 are far longer and larger than the spark
            // settings.
            Settings.MinimumLifetime = 3f;
            Settings.MaximumLifetime = 5f;
            Settings.MinimumSize = 10f;
            Settings.MaximumSize = 15f;
            Settings.Colors = new Color[] { Color.Red, Color.Yellow, Color.Blue, Color.Green };
            Settings.DisplayColorsInOrder = false;
            //Collisions
            checkForCollision = false;
            Settings.CoefficientOfRestitution = 0.7f;
            return Settings;
        }

        //Load
        protected override void LoadContent()
        {
            SetTexture(GameEngine.GameContent.Load<Texture2D>("Textures\\Particles\\light"));
            base.LoadContent();
        }

        //Blend Modes
        protected override void SetBlendModes()
        {
            //Alpha Blending
            GameEngine.GraphicsDevice.RenderState.AlphaBlendEnable = true;
            // Source pixels are weighted by their alpha and destination pixels by the destination
            // alpha.
            GameEngine.GraphicsDevice.RenderState.SourceBlend = Blend.SourceAlpha;
            GameEngine.GraphicsDevice.RenderState.DestinationBlend = Blend.DestinationAlpha;
        }
    }
}
