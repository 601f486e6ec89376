using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using IxveRix.GameSystem;
using IxveRix.Physics;
using IxveRix.GameHelpers;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies
{
    class FireworkEnemy : OM3DPhysicsObject
    {
        public float rocketAliveTime;
        float rocketSpeed;
        float rocketAccuracy;
        public bool added;

        public FireworkEnemy(Vector3 position, Vector3 rotation, Vector3 scales, Vector3 scalesParent, float rocketSpeed, float rocketAccuracy)
            : base("Firework Enemy", 26, 14, 
            position, rotation, scales, scalesParent, 
            Vector3.Zero, Vector3.Zero, RigidBodyShape.Sphere,
            true, true)
        {
            this.RigidBody.AffectedByGravity = false;
            this.rocketAliveTime = 0;
            collided = false;
            this.added = false;
            this.rocketSpeed = rocketSpeed;
            this.rocketAccuracy = rocketAccuracy;

            //Add rocket trail for the bullet
            AddParticleSystem(new PSFireworksTrail(false, true, 50, Vector3.Zero));
            //Add rocket explosion for this bullet
            AddParticleSystem(new PSFireworksExplosion(false, true, 60, new Vector3(0, -0, 0)));
            ParticleSystemsList[2].RunOnce = true;
        }

        public override void UpdateAI(float dt)
        {
            if (rocketAliveTime > 0)
            {
                rocketAliveTime -= dt;
                if (rocketAliveTime <= 0)
                {
                    MissileCollided();
                }
                if (added)
                {
                    //Because this is a rocket, it has to rotate to fly to the ship
                    RotateAroundAxisBy(ref BodyCoordinates.LocalY, 3);
                    //If it is a rocket, we don't apply the repulsion force, only the thrust
                    RigidBody.Velocity = RigidBody.VelocityPrev = BodyCoordinates.LocalY * rocketSpeed;

                    ParticleSystemsList[1].Settings.EmitPosition = position;
                    ParticleSystemsList[1].Settings.MinimumVelocity = BodyCoordinates.LocalY * -60f;
                    ParticleSystemsList[1].Settings.MaximumVelocity = BodyCoordinates.LocalY * -10f;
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

            //Hands the particle systems over to the graphics engine
            ParticleSystemsList[0].UpdateByGraphicsEngine = true;
            ParticleSystemsList[1].UpdateByGraphicsEngine = true;
        }
        /// <summary>
        /// Updates the collision stuff
        /// The physics engine already does currentLevel.collisionEngine.PerformCollisionTest()
        /// </summary>
        /// <param name="dt"></param>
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
            ParticleSystemsList[2].Settings.EmitPosition = position + BodyCoordinates.LocalY * 10;
            ParticleSystemsList[2].Settings.EmitPerSecond = ParticleSystemsList[2].Settings.Capacity;
        }

        //This function doesn't belong to the parent, programmers are free to call what type of function they use to affect the player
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

        #region Helper Functions for Behaviour
        /// <summary>
        /// Functions to help detection and AI
        /// Get_ObjectAngle = Get Point Angle = returns the angle (number of degrees from the forward vector) of the target position
        /// </summary>
        /// <returns></returns>
        private float Get_ObjectAngle(Vector3 TargetPos)
        {
            Vector3 CenterPt = position;
            Vector3 ForwardVector = BodyCoordinates.LocalY;

            Vector3 objectVector = new Vector3();
            objectVector.X = TargetPos.X - CenterPt.X;
            objectVector.Y = TargetPos.Y - CenterPt.Y;
            objectVector.Z = TargetPos.Z - CenterPt.Z;

            Vector3 result = new Vector3();
            float retVal = 0.0f;
            objectVector.Normalize();
            ForwardVector.Normalize();
            Vector3.Cross(ref ForwardVector, ref objectVector, out result);

            retVal = result.Z;

            return -(float)MathHelper.ToDegrees(retVal);
        }
        #endregion Helper Functions for Behaviour
    }
}
