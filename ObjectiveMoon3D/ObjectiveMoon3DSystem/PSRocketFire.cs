/*
 * A red fire particle effect with a caller-chosen capacity and external force. The constructor
 * stores those two values and then calls Initialize. The InitializeSettings override fills the
 * rest of Settings in place and returns that same object. Particles start with zero velocity and
 * acceleration, live 1 to 3 and measure 6 to 8. They are drawn with a fire texture and alpha
 * blending.
 */
using Microsoft.Xna.Framework;
using IxveRix.Graphics.ParticleSystem;
using IxveRix.GameHelpers;
using IxveRix.GameSystem;
using Microsoft.Xna.Framework.Graphics;

namespace GameEngine3D.ObjectiveMoon3DSystem
{
    public class PSRocketFire : ParticleSystem
    {
        

        public PSRocketFire(bool drawOnTop, bool affectedByCameraPosition, int capacity, Vector3 externalForce)
            : base(drawOnTop, affectedByCameraPosition)
        {
            // Capacity and ExternalForce are assigned before Initialize, so they are in place when
            // Initialize runs.
            this.Settings.Capacity = capacity;
            this.Settings.ExternalForce = externalForce;
            this.Initialize();
        }

        protected override ParticleSystemSettings InitializeSettings()
        {
            // These values are defaults. Any owner can change Settings afterwards, as other
            // particle systems here are re-aimed at runtime.
            Settings.EmitPerSecond = 15;
            Settings.EmitPosition = new Vector3(50, 450, 0);
            Settings.EmitRange = new Vector3(0, 0, 0);

            // Zero velocity and acceleration bounds leave every particle with no initial motion of
            // its own.
            Settings.MinimumVelocity = new Vector3(0, 0, 0);
            Settings.MaximumVelocity = new Vector3(0, 0, 0);
            Settings.MinimumAcceleration = new Vector3(0, 0, 0); ;
            Settings.MaximumAcceleration = new Vector3(0, 0, 0);

            Settings.MinimumLifetime = 1.0f;
            Settings.MaximumLifetime = 3.0f;

            Settings.MinimumSize = 6.0f;
            Settings.MaximumSize = 8.0f;

            Settings.Colors = new Color[] { Color.Red };
            Settings.DisplayColorsInOrder = false;
            Settings.CoefficientOfRestitution = 0.6f;
            
            // Collision checking is off for this effect.
            this.checkForCollision = false;

            return Settings;
        }

        protected override void LoadContent()
        {
            SetTexture(GameEngine.GameContent.Load<Texture2D>("Textures\\Particles\\particlefire"));
            base.LoadContent();
        }

        protected override void SetBlendModes()
        {
            // SourceAlpha over DestinationAlpha is used for blending.
            GameEngine.GraphicsDevice.RenderState.AlphaBlendEnable = true;
            GameEngine.GraphicsDevice.RenderState.SourceBlend = Blend.SourceAlpha;
            GameEngine.GraphicsDevice.RenderState.DestinationBlend = Blend.DestinationAlpha;
        }
    }
}
