/*
 * Defines a multicoloured particle trail: particles drift slowly downward from a point, take
 * colours from a five-entry list and are drawn with the particlefire texture using alpha blending.
 */
using Microsoft.Xna.Framework;
using IxveRix;
using IxveRix.Physics;
using Microsoft.Xna.Framework.Graphics;
using IxveRix.GameSystem;
using IxveRix.Graphics.ParticleSystem;

namespace GameEngine3D.ObjectiveMoon3DSystem
{
    public class PSFireworksTrail : ParticleSystem
    {
        public PSFireworksTrail(bool drawOnTop, bool affectedByCameraPosition, int capacity, Vector3 externalForce) :
            base(drawOnTop, affectedByCameraPosition)
        {
            // Capacity and ExternalForce are set before Initialize, and InitializeSettings leaves
            // both alone, so the caller's values survive.
            this.Settings.Capacity = capacity;
            this.Settings.ExternalForce = externalForce;
            Initialize();
        }

        protected override ParticleSystemSettings InitializeSettings()
        {
            // At 15 per second with lifetimes of 0.5 to 1.5 seconds, a steady stream keeps roughly
            // 8 to 23 particles alive at once.
            Settings.EmitPerSecond = 15;
            Settings.EmitPosition = new Vector3(50, 450, 0);
            Settings.EmitRange = new Vector3(0, 0, 0);
            // Identical minimum and maximum velocity give every particle the same slow downward
            // drift of 1 on Y, apart from ExternalForce.
            Settings.MinimumVelocity = new Vector3(0, -1, 0);
            Settings.MaximumVelocity = new Vector3(0, -1, 0);
            Settings.MinimumAcceleration = new Vector3(0, 0, 0);
            Settings.MaximumAcceleration = new Vector3(0, 0, 0);

            Settings.MinimumLifetime = 0.5f;
            Settings.MaximumLifetime = 1.5f;
            Settings.MinimumSize = 3;
            Settings.MaximumSize = 6;
            Settings.Colors = new Color[] { Color.White, Color.Red,
                                            Color.Yellow, Color.Blue, Color.Green};
            Settings.DisplayColorsInOrder = false;

            Settings.CoefficientOfRestitution = 0.6f;
            checkForCollision = false;
            return Settings;
        }

        protected override void LoadContent()
        {
            SetTexture(GameEngine.GameContent.Load<Texture2D>(@"Textures\Particles\particlefire"));
            base.LoadContent();
        }

        protected override void SetBlendModes()
        {
            // Source is weighted by its alpha and destination by its own alpha, the same blend
            // setup as the other particle systems here.
            GameEngine.GraphicsDevice.RenderState.AlphaBlendEnable = true;
            GameEngine.GraphicsDevice.RenderState.SourceBlend = Blend.SourceAlpha;
            GameEngine.GraphicsDevice.RenderState.DestinationBlend = Blend.DestinationAlpha;
        }
    }
}
