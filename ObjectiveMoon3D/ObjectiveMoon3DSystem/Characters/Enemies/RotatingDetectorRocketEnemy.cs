/*
 * A homing rocket that, while its lifetime counter is positive and added is true, turns toward the
 * main character each AI update and flies along its forward axis at a fixed speed. Running out of
 * lifetime and a flagged collision both end in MissileCollided, which removes the rocket from the
 * level and physics lists and starts the one-shot explosion. Nothing in this class sets
 * rocketAliveTime above zero or added to true.
 */
using System;
using Microsoft.Xna.Framework;
using IxveRix.GameHelpers;
using IxveRix.GameSystem;
using IxveRix.Physics;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies
{
    internal class RotatingDetectorRocketEnemy : OM3DPhysicsObject
    {
        /// <summary>
        /// Seconds of flight left; UpdateAI skips all rocket behaviour while this is zero or below.
        /// </summary>
        public float rocketAliveTime;
        private float rocketSpeed;
        private float rocketAccuracy;
        public bool added;

        public RotatingDetectorRocketEnemy(Vector3 position, Vector3 rotation, Vector3 scales, Vector3 scalesParent, float rocketSpeed, float rocketAccuracy)
            :
            base(
                "Rotating Detector Rocket", 26, 18, position, rotation, scales, scalesParent, Vector3.Zero, Vector3.Zero, RigidBodyShape.AABB, true, true
                )
        {
            RigidBody.AffectedByGravity = false;

            rocketAliveTime = 0f;
            collided = false;
            added = false;
            this.rocketSpeed = rocketSpeed;
            this.rocketAccuracy = rocketAccuracy;

            AddParticleSystem(new PSRocketFire(false, true, 50, Vector3.Zero));
            AddParticleSystem(new PSRocketExplosion(false, true, 30, new Vector3(0, -0f, 0f)));
            // Index 2 is the explosion only if exactly one particle system is already in the list
            // before the two added here, which puts the fire trail at index 1.
            ParticleSystemsList[2].RunOnce = true;
        }

        public override void UpdateAI(float dt)
        {
            //Chase player
            MainCharacter player = ((OM3DLevel)GameEngine.thisGame.CurrentLevel).mainCharacter;
            if (rocketAliveTime > 0f)
            {
                rocketAliveTime -= dt;
                // MissileCollided clears added, so the steering block below is skipped in the same
                // update in which the rocket expires.
                if (rocketAliveTime <= 0f) MissileCollided();
                if (added)
                {
                    if (player.Health > 0)
                    {
                        float objectAngle = Get_ObjectAngle(player.position);
                        // A target straight to the right of a rocket facing +Y gives about 57.3,
                        // times accuracy 2 and dt 0.016 is about 1.83. Once the player's health is
                        // zero or below, steering stops but thrust continues.
                        RigidBody.AngularVelocity.Z = objectAngle * rocketAccuracy * dt;
                    }
                    // Velocity is overwritten each update with the current forward direction, so
                    // the rocket never keeps sideways motion after turning.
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
            rocketAliveTime = 0f;
            added = false;
            // The first two particle systems switch to graphics-engine updates once the rocket is
            // out of both object lists.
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
            //Play particle
            ParticleSystemsList[2].ResetSystem();
            ParticleSystemsList[2].UpdateByGraphicsEngine = true;
            // The explosion sits 10 units ahead along the forward axis, and EmitPerSecond equal to
            // Capacity lets the whole capacity emit within one second.
            ParticleSystemsList[2].Settings.EmitPosition = position + BodyCoordinates.LocalY * 10;
            ParticleSystemsList[2].Settings.EmitPerSecond = ParticleSystemsList[2].Settings.Capacity;
        }
        public void AffectPlayer(MainCharacter player)
        {
            // There is no lower bound here, so 10 health becomes -10.
            player.Health -= 20;
        }
        public override void ResetForNextLevel()
        {
            base.ResetForNextLevel();
            // An in-flight rocket is removed without the sound or explosion that MissileCollided
            // adds.
            if (rocketAliveTime > 0f)
                DestroyMissile();
        }
        private float Get_ObjectAngle(Vector3 TargetPos)
        {
            Vector3 objectPos = position;
            Vector3 objectForwardDir = BodyCoordinates.LocalY;

            Vector3 direction;
            direction.X = TargetPos.X - objectPos.X;
            direction.Y = TargetPos.Y - objectPos.Y;
            direction.Z = TargetPos.Z - objectPos.Z;

            Vector3 rotationV;
            float angle = 0.0f;

            direction.Normalize();
            objectForwardDir.Normalize();

            // For unit vectors the Z of the cross product is fx*dy - fy*dx, the sine of the signed
            // angle in the XY plane. For example, forward (0,1,0) and direction (1,0,0) give -1.
            Vector3.Cross(ref objectForwardDir, ref direction, out rotationV);

            angle = rotationV.Z;

            // The sine is converted as if it were radians and then negated, so results lie between
            // about -57.3 and 57.3. A target to the right gives +57.3, and one straight ahead or
            // behind gives 0.
            return -(float)MathHelper.ToDegrees(angle);
        }
    }
}
