/*
 * Drives a self-steering missile that, while its rocketAliveTime countdown is positive, flies
 * along its local Y axis at rocketSpeed and, when added is set, turns toward the main character
 * each AI update. A countdown that runs out and a collision that sets collided both lead to
 * MissileCollided. It plays the explosion sound, removes the object through DestroyMissile and
 * fires the third particle system once at the nose.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using IxveRix;
using IxveRix.GameSystem;
using IxveRix.Input;
using IxveRix.Physics;
using IxveRix.Graphics;
using IxveRix.Graphics.ParticleSystem;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies
{
    class HomingMissileEnemy : OM3DPhysicsObject
    {
        /// <summary>
        /// Seconds left in flight; a positive value marks the missile as live, and at zero or below
        /// the countdown and steering stop.
        /// </summary>
        public float rocketAliveTime;

        float rocketSpeed;
        float rocketAccuracy;

        public bool added;

        public HomingMissileEnemy(Vector3 position, Vector3 rotation, Vector3 scales, Vector3 scalesParent, float rocketSpeed, float rocketAccuracy)
            : base("Homing Missile", 26, 14, position, rotation, scales, scalesParent, Vector3.Zero, Vector3.Zero, RigidBodyShape.Sphere, true, true)
        {
            RigidBody.AffectedByGravity = false;
            rocketAliveTime = 0;
            collided = false;
            added = false;

            this.rocketSpeed = rocketSpeed;
            this.rocketAccuracy = rocketAccuracy;

            AddParticleSystem(new PSBulletFire(false, true, 50, Vector3.Zero));
            AddParticleSystem(new PSRocketExplosion(false, true, 30, new Vector3(0, 0, 0)));

            // The system at index 2, which MissileCollided resets and starts, plays once instead
            // of looping.
            ParticleSystemsList[2].RunOnce = true;
        }

        public override void UpdateAI(float dt)
        {
            MainCharacter player = ((OM3DLevel)GameEngine.thisGame.CurrentLevel).mainCharacter;

            if (rocketAliveTime > 0)
            {
                rocketAliveTime -= dt;

                // MissileCollided zeroes the timer and clears added, so the steering below is
                // skipped in the same update.
                if (rocketAliveTime <= 0)
                {
                    MissileCollided();
                }

                if (added)
                {
                    if (player.Health > 0)
                    {
                        float angle = Get_ObjectAngle(player.position);
                        // Turn rate scales with the signed angle, rocketAccuracy and the frame
                        // time, so a larger accuracy turns harder toward the player.
                        RigidBody.AngularVelocity.Z = angle * rocketAccuracy * dt;
                    }
                    // Velocity is rebuilt from the current heading each update, so speed stays at
                    // rocketSpeed whatever the turn.
                    RigidBody.Velocity = RigidBody.VelocityPrev = BodyCoordinates.LocalY * rocketSpeed;
                    ParticleSystemsList[1].Settings.EmitPosition = position;
                }
            }


            base.UpdateAI(dt);

        }

        private void DestroyMissile()
        {
            GameEngine.thisGame.CurrentLevel.PhysicsObjectsList.Remove(this);
            GameEngine.PhysicsEngine.PhysicsObjectsList.Remove(this);
            rocketAliveTime = 0;
            added = false;

            ParticleSystemsList[0].UpdateByGraphicsEngine = true;
            ParticleSystemsList[1].UpdateByGraphicsEngine = true;
        }

        public override void CollisionUpdate(float dt)
        {
            if (collided)
            {
                MissileCollided();
            }

            base.CollisionUpdate(dt);
        }

        private void MissileCollided()
        {
            PlaySoundRelativeToPlayer("rocket_explosion");

            DestroyMissile();

            ParticleSystemsList[2].ResetSystem();
            ParticleSystemsList[2].UpdateByGraphicsEngine = true;
            // The burst appears 10 units ahead along the heading, and an EmitPerSecond equal to
            // Capacity releases the whole capacity within one second.
            ParticleSystemsList[2].Settings.EmitPosition = position + BodyCoordinates.LocalY * 10;
            ParticleSystemsList[2].Settings.EmitPerSecond = ParticleSystemsList[2].Settings.Capacity;
        }

        public void AffectPlayer(MainCharacter player)
        {
             player.Health -= 25;
        }

        public override void ResetForNextLevel()
        {
            base.ResetForNextLevel();

            if (rocketAliveTime > 0)
            {
                DestroyMissile();
            }
        }

        /// <summary>
        /// Reads the Z component of the cross product of the unit heading and unit target direction
        /// as radians, then converts it to degrees and negates it: heading (0,1,0) and direction
        /// (1,0,0) give Z = -1, which becomes 57.3.
        /// </summary>
        private float Get_ObjectAngle(Vector3 TargetPos)
        {
            Vector3 CurPos = this.position;
            Vector3 CurHeading = this.BodyCoordinates.LocalY;

            Vector3 TargetVector;
            TargetVector.X = TargetPos.X - CurPos.X;
            TargetVector.Y = TargetPos.Y - CurPos.Y;
            TargetVector.Z = TargetPos.Z - CurPos.Z;

            Vector3 CrossProduct;
            float Angle = 0.0f;
            TargetVector.Normalize();
            CurHeading.Normalize();

            Vector3.Cross(ref CurHeading, ref TargetVector, out CrossProduct);
            Angle = CrossProduct.Z;

            return -(float)MathHelper.ToDegrees(Angle);
        }
    }
}
