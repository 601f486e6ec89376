/*
 * A purple bubble ring for the shield: particles appear within a 30 by 30 emit radius with no
 * velocity or acceleration, live only 0.03 to 0.05, and are 7 to 10 in size, so the ring is
 * renewed almost every frame. ParticlesToEmitThisFrame returns the stored rate and then raises it
 * to the full capacity.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using IxveRix;
using IxveRix.GameSystem;
using IxveRix.Physics;
using IxveRix.Graphics.ParticleSystem;

namespace GameEngine3D.ObjectiveMoon3DSystem
{
    public class PSShield : ParticleSystem
    {
        public PSShield(
            bool drawOnTop,
            bool affectedByCameraPosition,
            int capacity,
            Vector3 externalForce)
            : base(drawOnTop, affectedByCameraPosition)
        {
            Settings.Capacity = capacity;
            Settings.ExternalForce = externalForce;

            base.Initialize();

            return;
        }

        protected override ParticleSystemSettings InitializeSettings()
        {
            Settings.EmitPerSecond = 15;
            Settings.EmitPosition = new Vector3(50, 450, 0);
            // Uses EmitRadius rather than the EmitRange the other effects set.
            Settings.EmitRadius = new Vector2(30, 30);
            Settings.MinimumVelocity = new Vector3(0, 0, 0);
            Settings.MaximumVelocity = new Vector3(0, 0, 0);
            Settings.MinimumAcceleration = new Vector3(0, 0, 0);
            Settings.MaximumAcceleration = new Vector3(0, 0, 0);
            Settings.MinimumLifetime = 0.03f;
            Settings.MaximumLifetime = 0.05f;
            Settings.MinimumSize = 7;
            Settings.MaximumSize = 10;
            Settings.Colors = new Color[] { Color.Purple };
            Settings.DisplayColorsInOrder = false;
            this.Settings.CoefficientOfRestitution = 0.6f;

            this.checkForCollision = false;

            return Settings;
        }

        protected override void LoadContent()
        {
            this.SetTexture(GameEngine.GameContent.Load<Texture2D>(@"Textures\Particles\Bubble"));

            base.LoadContent();

            return;
        }

        /// <summary>
        /// The first call returns the initial 15 and every later call returns Settings.Capacity, so
        /// a capacity of 50 gives 50 per frame, refilling the short-lived ring in full each time.
        /// </summary>
        protected override int ParticlesToEmitThisFrame()
        {
            int emitPerSec = Settings.EmitPerSecond;
            Settings.EmitPerSecond = Settings.Capacity;
            return emitPerSec;
        }
    }
}
