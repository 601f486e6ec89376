/*
 * Defines a red bubble smoke system that rises slowly from a 100 by 100 area in X and Z at height
 * 400. It emits fast enough to refill its whole capacity every 1/60 second.
 */
using Microsoft.Xna.Framework;
using IxveRix;
using IxveRix.Physics;
using Microsoft.Xna.Framework.Graphics;
using IxveRix.GameSystem;
using IxveRix.Graphics.ParticleSystem;

namespace GameEngine3D.ObjectiveMoon3DSystem
{
    public class PSVolcanoSmoke : ParticleSystem
    {
        public PSVolcanoSmoke(bool drawOnTop, bool affectedByCameraPosition, int capacity,
                              Vector3 externalForce) :
                   base(drawOnTop, affectedByCameraPosition)
        {
            // Capacity must be set before Initialize, because InitializeSettings derives the emit
            // rate from it.
            this.Settings.Capacity = capacity;
            this.Settings.ExternalForce = externalForce;
            this.Initialize();
        }

        protected override ParticleSystemSettings InitializeSettings()
        {
            // Dividing by 1/60 multiplies by about 60: a capacity of 50 gives roughly 3000 per
            // second, about 50 per frame at 60 frames per second.
            Settings.EmitPerSecond = (int)(Settings.Capacity/(1.0f/60));
            Settings.EmitPosition =  new Vector3(0,400,0);
            Settings.EmitRange = new Vector3(100,0,100);
            // Upward speeds of 5 to 10 with a sideways spread of ±5 on X make the smoke rise and
            // fan out slightly.
            Settings.MinimumVelocity = new Vector3(-5, 5,0);
            Settings.MaximumVelocity = new Vector3(5,10,0);
            Settings.MinimumAcceleration = new Vector3(0,0,0);
            Settings.MaximumAcceleration = new Vector3(0, 0, 0);
           
            Settings.MinimumLifetime = 1f;
            Settings.MaximumLifetime = 5f;
            Settings.MinimumSize = 10;
            Settings.MaximumSize = 15;
            Settings.Colors = new Color[] {Color.Red};
            Settings.DisplayColorsInOrder = false;
            this.checkForCollision = false;
            Settings.CoefficientOfRestitution = 0.3f;
            return Settings;
        }

        protected override void LoadContent()
        {
            this.SetTexture(GameEngine.GameContent.Load<Texture2D>(@"Textures\Particles\bubble"));
            base.LoadContent();
        }
    }
}
