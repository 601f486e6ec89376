/*
 * Flies an enemy back and forth along a fixed direction, reversing every patrolTime seconds while
 * spinning about its own up axis and optionally rolling about its forward axis. UpdateAI counts
 * elapsedTime down and moves the position, and ResetForNextLevel restores the starting direction
 * and timer. Contact kills the player and throws them. Collisions do not change its course, and
 * its collision data is built without its rotation.
 */
#region Using Statements
using System;

using IxveRix;
using IxveRix.GameSystem;
using IxveRix.Physics;
using IxveRix.GameHelpers;
using IxveRix.Graphics.ParticleSystem;
using IxveRix.Graphics.ParticleSystem.CustomParticleSystems;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies
{
    class UFOEnemy : AreaEnemy
    {
        float patrolSpeed;
        float rotationAmount;
        public Vector3 MovingDirection;
        Vector3 InitialMovingDirection;
        float elapsedTime, patrolTime;

        public UFOEnemy(Vector3 position, Vector3 rotation, Vector3 scales,
            Vector3 patrolDirection, float patrolTime, float patrolSpeed, float rotationAmount)
            : base("UFO Enemy", 26, 3, position, rotation, scales, Vector3.One, true)
        {
            this.patrolSpeed = patrolSpeed;
            this.rotationAmount = rotationAmount;
            MovingDirection = Vector3.Normalize(patrolDirection);
            InitialMovingDirection = MovingDirection;
            // The timer starts full, so the first reversal comes after one whole patrolTime; with
            // patrolTime 2 and patrolSpeed 50 each leg is 100 units long.
            elapsedTime = this.patrolTime = patrolTime;
        }

        public override void TransformCollisionDataToWorld()
        {
            if ((CollisionData != null))
            {
                Matrix scaleTranslation;
                // Only scale and then translation are combined, and an identity matrix is passed
                // alongside, so the collision data does not follow the UFO's spin.
                Matrix.Multiply(ref ScaleMatrix, ref TranslationMatrix, out scaleTranslation);
                CollisionData.Update(GameEngine.Loaders[LoaderIndex][ModelIndex], ref scaleTranslation, ref Utility.IdMatrix, 
                                     ScalesParent.X * scales.X);
            }

            // Children are brought into world space after the parent, each through its own
            // override.
            if (Children != null)
                for (int i = 0; i < Children.Length; i++)
                    Children[i].TransformCollisionDataToWorld();
        }

        public override void UpdateAI(float dt)
        {
            if ((GameEngine.thisGame as ObjectiveMoon3D).mainCharacter.Health != 0)
            {
                elapsedTime -= dt;

                // change the flying direction of the UFO every now and then ("patrol time" seconds)
                if (elapsedTime <= 0)
                {
                    // The timer is reset to the full period and the overshoot below zero is
                    // dropped, so a leg can run slightly longer than patrolTime.
                    elapsedTime = patrolTime;
                    MovingDirection = -MovingDirection;
                }

                // rotate on itself
                RotateAroundAxisBy(ref BodyCoordinates.LocalY, 180.0f * dt); // ~180 degrees per second

                // rotate around the forward direction
                if (rotationAmount != 0)
                    RotateAroundAxisBy(ref BodyCoordinates.LocalZ, rotationAmount);

                // compute UFO's contributed change to the "position"
                Vector3 change;
                Vector3.Multiply(ref MovingDirection, patrolSpeed * dt, out change);

                // update the position of the UFOEnemy
                Vector3.Add(ref position, ref change, out position);

                Position = position;
            }
            base.UpdateAI(dt);
        }

        public override void ResetForNextLevel()
        {
            MovingDirection = InitialMovingDirection;
            elapsedTime = patrolTime;
            base.ResetForNextLevel();
        }

        public override void AffectPlayer(MainCharacter player)
        {
            player.Health = 0;

            Vector3 direction = Vector3.Subtract(player.position, this.position);
            direction.Normalize();
            // Adding the flight direction bends the push along the UFO's travel; a player straight
            // above a UFO moving along +X is thrown along about (0.71, 0.71, 0).
            direction += MovingDirection;
            direction.Normalize();
            player.RigidBody.ApplyImpulseForce(new Force(player.position, direction, this.patrolSpeed * 150.0f));

            base.AffectPlayer(player);
        }

        /// <summary>
        /// Left empty, so collisions leave both the direction and the reversal timer unchanged.
        /// </summary>
        public override void BehaveToCollision() { }
    }
}
