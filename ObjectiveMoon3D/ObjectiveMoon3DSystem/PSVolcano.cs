/*
 * A volcano-style eruption of large red fire particles that bounce on collision. The constructor
 * stores capacity and external force and then calls Initialize. InitializeSettings derives the
 * emission rate from Capacity and sets a wide upward spray, long lifetimes and collision with a
 * restitution of 0.3. The fire texture and alpha blend states are applied when the effect loads
 * and draws.
 */
using Microsoft.Xna.Framework;
using IxveRix.Graphics.ParticleSystem;
using IxveRix.GameSystem;
using Microsoft.Xna.Framework.Graphics;

namespace GameEngine3D.ObjectiveMoon3DSystem
{
    public class PSVolcano : ParticleSystem
    {
        

        public PSVolcano(bool drawOnTop, bool affectedByCameraPosition, int capacity, Vector3 externalForce)
            : base(drawOnTop, affectedByCameraPosition)
        {
            // Capacity is assigned before Initialize, which matters because InitializeSettings
            // reads it to compute EmitPerSecond.
            this.Settings.Capacity = capacity;
            this.Settings.ExternalForce = externalForce;
            this.Initialize();
        }

        protected override ParticleSystemSettings InitializeSettings()
        {
            // The rate is Capacity divided by 0.0166667 and truncated to an int. For example,
            // capacity 100 gives about 5999.99, which becomes 5999 per second.
            Settings.EmitPerSecond = (int)(this.Settings.Capacity / 0.0166667f);
            Settings.EmitPosition = new Vector3(0, 400, 0);
            // The 100 range on X spreads emission sideways only.
            Settings.EmitRange = new Vector3(100, 0, 0);

            // Vertical speed is 350 to 450 upward. Horizontal speed ranges from -150 to 130, so it
            // leans slightly to negative X.
            Settings.MinimumVelocity = new Vector3(-150, 350, 0);
            Settings.MaximumVelocity = new Vector3(130, 450, 0);
            Settings.MinimumAcceleration = new Vector3(0, 0, 0); ;
            Settings.MaximumAcceleration = new Vector3(0, 0, 0);

            Settings.MinimumLifetime = 5.0f;
            Settings.MaximumLifetime = 10.0f;

            Settings.MinimumSize = 10.0f;
            Settings.MaximumSize = 15.0f;

            Settings.Colors = new Color[] { Color.Red };
            Settings.DisplayColorsInOrder = false;

            // Collision is checked here, so the 0.3 restitution governs how much speed survives
            // each bounce.
            this.checkForCollision = true;
            Settings.CoefficientOfRestitution = 0.3f;
            
            return Settings;
        }

        protected override void LoadContent()
        {
            // Uses the same fire texture as the rocket fire effect.
            SetTexture(GameEngine.GameContent.Load<Texture2D>("Textures\\Particles\\particlefire"));
            base.LoadContent();
        }

        protected override void SetBlendModes()
        {
            GameEngine.GraphicsDevice.RenderState.AlphaBlendEnable = true;
            GameEngine.GraphicsDevice.RenderState.SourceBlend = Blend.SourceAlpha;
            GameEngine.GraphicsDevice.RenderState.DestinationBlend = Blend.DestinationAlpha;
        }
    }
}
