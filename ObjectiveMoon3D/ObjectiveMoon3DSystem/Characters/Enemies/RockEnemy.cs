/*
 * A physics-driven projectile. Each AI update counts down its flight time. When the time runs out,
 * or the main character's health has dropped to zero while `added` is set, the projectile takes
 * itself out of the level and physics engine lists. It then restarts a burst particle effect at
 * its position. A positive `rocketAliveTime` marks it as live, and `ResetForNextLevel` quietly
 * removes any that are still live.
 */
using System.Collections.Generic;

using IxveRix.Physics;
using Microsoft.Xna.Framework;
using IxveRix.GameHelpers;
using IxveRix.Graphics.ParticleSystem;
using IxveRix.GameSystem;
using IxveRix.Graphics;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies
{
    class RockEnemy : OM3DPhysicsObject
    {
        /// <summary>
        /// Seconds of flight left; this class only ever sets it to zero, so the countdown runs only
        /// after outside code makes it positive.
        /// </summary>
        public float rocketAliveTime;

        /// <summary>
        /// Lets the main character's death end the flight early; `DestroyMissile` clears it again.
        /// </summary>
        public bool added;

        public RockEnemy(Vector3 position, Vector3 rotation, Vector3 scales, Vector3 scalesParent)
            : base("Rock Rocket", 26, 20, position, rotation, scales, scalesParent, Vector3.Zero, Vector3.Zero, RigidBodyShape.CUBE, true, true)
        {
            RigidBody.Mass *= 0.25f;
            RigidBody.AngularFriction = 1.008f;

            rocketAliveTime = 0;
            collided = false;
            added = false;

            base.AddParticleSystem(new PSRockExplosion(false, true, 30, new Vector3(0, -0, 0)));
            // Makes the system at index 1 a single burst, which `MissileCollided` restarts on
            // impact.
            ParticleSystemsList[1].RunOnce = true;
        }

        public override void UpdateAI(float dt)
        {
            MainCharacter mainCharacter = ((OM3DLevel)GameEngine.thisGame.CurrentLevel).mainCharacter;
            // With 0.01 left and dt 0.016 the value reaches -0.006, so `MissileCollided` runs, and
            // `DestroyMissile` sets it back to 0 so this block is skipped from then on.
            if (rocketAliveTime > 0)
            {
                rocketAliveTime -= dt;
                if (rocketAliveTime <= 0)
                {
                    MissileCollided();
                }

                if (added == true)
                {
                    if (mainCharacter.Health <= 0)
                    {
                        MissileCollided();
                    }
                }
            }

            base.UpdateAI(dt);
        }

        private void DestroyMissile()
        {
            // Taking it out of both lists stops it from being updated by the level and simulated
            // by the physics engine.
            GameEngine.thisGame.CurrentLevel.PhysicsObjectsList.Remove(this);
            GameEngine.PhysicsEngine.PhysicsObjectsList.Remove(this);

            rocketAliveTime = 0;
            added = false;
            ParticleSystemsList[0].UpdateByGraphicsEngine = true;
        }

        public override void CollisionUpdate(float dt)
        {
            base.CollisionUpdate(dt);
        }

        private void MissileCollided()
        {
            DestroyMissile();          

            // Restarts the explosion where the rock is, and sets the per-second rate to the full
            // capacity.
            ParticleSystemsList[1].UpdateByGraphicsEngine = true;
            ParticleSystemsList[1].ResetSystem();
            ParticleSystemsList[1].Settings.EmitPosition = position;
            ParticleSystemsList[1].Settings.EmitPerSecond = ParticleSystemsList[1].Settings.Capacity;
        }

        public void AffectPlayer(MainCharacter player)
        {
        }

        public override void ResetForNextLevel()
        {
            base.ResetForNextLevel();

            // Rocks not in flight are left alone, and no explosion is started here.
            if (rocketAliveTime > 0)
            {
                DestroyMissile();
            }
        }
    }
}
