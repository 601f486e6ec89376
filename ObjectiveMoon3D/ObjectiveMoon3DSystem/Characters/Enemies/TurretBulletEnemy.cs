/*
 * A turret bullet that lives as a physics sphere with a fire particle system attached. A positive
 * bulletAliveTime marks it as in flight: UpdateAI counts it down by dt and keeps the second
 * particle system's emitter on the bullet. When the time runs out, the bullet is taken off the
 * engine and level physics lists and both particle systems are handed back to the graphics engine
 * for updating. ResetForNextLevel performs the same teardown for a bullet that is still in flight.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using IxveRix;
using IxveRix.GameSystem;
using IxveRix.Graphics.ParticleSystem;
using IxveRix.Physics;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies
{
    class TurretBulletEnemy : OM3DPhysicsObject
    {
        /// <summary>
        /// Remaining flight time; at 0 the bullet is idle and UpdateAI skips the countdown.
        /// </summary>
        public float bulletAliveTime;
        public bool added;

        public TurretBulletEnemy(
            Vector3 position,
            Vector3 rotation,
            Vector3 scales,
            Vector3 scalesParent)
            : base(
                "Bullet",
                (int)OM3DDrawingOrder.ENEMY,
                (int)OM3DUpdatingOrder.ENEMY,
                position,
                rotation,
                scales,
                scalesParent,
                Vector3.Zero,
                Vector3.Zero,
                RigidBodyShape.SPHERE,
                true,
                true)
        {
            this.bulletAliveTime = 0;
            this.collided = false;
            this.added = false;

            this.AddParticleSystem(new PSBulletFire(false, true, 50, Vector3.Zero));
        }

        public override void UpdateAI(float dt)
        {
            // For example, 1.0 left with a dt of 0.4 expires on the third frame, where the value
            // reaches -0.2 and is clamped to 0.
            if (this.bulletAliveTime > 0)
            {
                this.bulletAliveTime -= dt;
                if (this.bulletAliveTime <= 0)
                {
                    this.bulletAliveTime = 0;
                    added = false;
                    GameEngine.PhysicsEngine.PhysicsObjectsList.Remove(this);
                    GameEngine.thisGame.CurrentLevel.PhysicsObjectsList.Remove(this);
                    // Indexes 0 and 1 require two particle systems to be attached by the time the
                    // bullet flies.
                    this.ParticleSystemsList[0].UpdateByGraphicsEngine = true;
                    this.ParticleSystemsList[1].UpdateByGraphicsEngine = true;
                }

                this.ParticleSystemsList[1].Settings.EmitPosition = this.position;
            }

            base.UpdateAI(dt);

            return;
        }

        public void AffectPlayer(MainCharacter player)
        {
            // Fixed damage of 10 with no clamp, so health can fall below zero.
            player.Health -= 10;

            return;
        }

        public override void ResetForNextLevel()
        {
            if (this.bulletAliveTime > 0)
            {
                this.bulletAliveTime = 0;
                added = false;
                GameEngine.PhysicsEngine.PhysicsObjectsList.Remove(this);
                GameEngine.thisGame.CurrentLevel.PhysicsObjectsList.Remove(this);
                this.ParticleSystemsList[0].UpdateByGraphicsEngine = true;
                this.ParticleSystemsList[1].UpdateByGraphicsEngine = true;
            }

            base.ResetForNextLevel();

            return;
        }
    }
}
