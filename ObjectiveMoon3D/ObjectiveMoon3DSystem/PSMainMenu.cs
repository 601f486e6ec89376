/*
 * Defines a slow drizzle of large red bubble particles for the main menu. About one a second
 * appears somewhere along a 300-wide line at height 400, falls gently, and is checked for
 * collisions.
 */
using Microsoft.Xna.Framework;
using IxveRix;
using IxveRix.Physics;
using Microsoft.Xna.Framework.Graphics;
using IxveRix.GameSystem;
using IxveRix.Graphics.ParticleSystem;

namespace GameEngine3D.ObjectiveMoon3DSystem
{
    public class PSMainMenu : ParticleSystem
    {
        public PSMainMenu(bool drawOnTop, bool affectedByCameraPosition, int capacity,
                                         Vector3 externalForce)
            : base(drawOnTop, affectedByCameraPosition)
        {
            this.Settings.Capacity = capacity;
            this.Settings.ExternalForce = externalForce;
            this.Initialize();
        }

        protected override ParticleSystemSettings InitializeSettings()
        {
            Settings.EmitPerSecond = 1;
            Settings.EmitPosition = new Vector3(0, 400, 0);
            // An EmitRange of 300 on X spreads the spawn points along a horizontal line instead of
            // a single point.
            Settings.EmitRange = new Vector3(300, 0, 0);
            // Downward speeds of 1 to 5 over lifetimes of 3 to 10 seconds mean a particle falls
            // between about 3 and 50 units before it expires, leaving ExternalForce aside.
            Settings.MinimumVelocity = new Vector3(0, -1, 0);
            Settings.MaximumVelocity = new Vector3(0, -5, 0);
            Settings.MinimumAcceleration = new Vector3(0, 0, 0);
            Settings.MaximumAcceleration = new Vector3(0, 0, 0);

            Settings.MinimumLifetime = 3f;
            Settings.MaximumLifetime = 10f;
            Settings.MinimumSize = 15;
            Settings.MaximumSize = 20;
            Settings.Colors = new Color[] { Color.Red };
            Settings.DisplayColorsInOrder = false;
            this.checkForCollision = true;
            // A restitution of 0.9 keeps most of a particle's speed through each bounce, compared
            // with the 0.3 and 0.6 used by the other systems.
            Settings.CoefficientOfRestitution = 0.9f;
            return Settings;
        }

        protected override void LoadContent()
        {
            this.SetTexture(GameEngine.GameContent.Load<Texture2D>(@"Textures\Particles\bubble"));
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
