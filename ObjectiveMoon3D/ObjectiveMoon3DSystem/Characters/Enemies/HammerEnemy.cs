/*
 * Moves an enemy back and forth along one line through its starting point, alternating between a
 * downward leg along the patrol direction at one speed and an upward leg against it at another.
 * Each frame, UpdateAI moves the position and checks the squared distance from InitialPosition
 * against the squared patrol distance; when the limit is reached it reverses the leg. The end of a
 * downward leg also plays a sound and fires a one-shot spark burst. BehaveToCollision flips the
 * leg early, ResetForNextLevel restores the downward leg, and AffectPlayer damages and pushes the
 * player.
 */
#region Using Statements
using System;

using IxveRix;
using IxveRix.GameSystem;
using IxveRix.Physics;
using IxveRix.Graphics.ParticleSystem;
using IxveRix.Graphics.ParticleSystem.CustomParticleSystems;

using Microsoft.Xna.Framework;
#endregion

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies
{
    class HammerEnemy : AreaEnemy
    {
        float patrolDistanceSq, patrolSpeed;
        Vector3 patrolDirection;
        float speedDownwards, speedUpwards, rotationAmount;
        public Vector3 MovingDirection;
        Vector3 directionDownwards, directionUpwards;

        public HammerEnemy(Vector3 position, Vector3 rotation, Vector3 scales,
            Vector3 patrolDirection, float patrolDistance, float speedDownwards, float speedUpwards, float rotationAmount)
            : base("HammerEnemy", 26, 11, position, rotation, scales, Vector3.One, true)
        {
            this.patrolDirection = patrolDirection;
            // Keeping the distance squared lets UpdateAI compare against DistanceSquared without a
            // square root each frame; a patrol distance of 30 is stored as 900.
            this.patrolDistanceSq = patrolDistance * patrolDistance;
            this.speedDownwards = speedDownwards;
            this.speedUpwards = speedUpwards;
            this.rotationAmount = rotationAmount;
            MovingDirection = Vector3.Normalize(patrolDirection);
            directionUpwards = -MovingDirection;
            directionDownwards = MovingDirection;
            // The hammer starts on its downward leg, and which leg it is on is later read back by
            // comparing patrolSpeed with speedUpwards.
            patrolSpeed = this.speedDownwards;
            AddParticleSystem(new PSHammerSparks(false, true, 30, Vector3.Down * 2));
            // The sparks play once per burst; UpdateAI triggers each burst by setting
            // EmitPerSecond.
            ParticleSystemsList[0].RunOnce = true;
            ParticleSystemsList[0].ResetSystem();
        }

        public override void UpdateAI(float dt)
        {
            if ((GameEngine.thisGame as ObjectiveMoon3D).mainCharacter.Health != 0)
            {
                // compute hammer's contributed change to the "position"
                Vector3 change;
                Vector3.Multiply(ref MovingDirection, patrolSpeed * dt, out change);

                // update the position of the HammerEnemy
                Vector3.Add(ref position, ref change, out position);

                Position = position;

                // Because the upward leg runs through the starting point and out the other side,
                // this limit is met at both ends of the line.
                if (Vector3.DistanceSquared(InitialPosition, position) >= patrolDistanceSq)
                {
                    if (patrolSpeed == speedUpwards)
                    {
                        patrolSpeed = speedDownwards;
                        // The position is pulled back to one unit short of the patrol distance
                        // along the current direction, so the next frame does not meet the limit
                        // again straight away.
                        Position = InitialPosition + MovingDirection * ((float)Math.Sqrt(patrolDistanceSq) - 1);
                        MovingDirection = directionDownwards;
                    }
                    else
                    {
                        PlaySoundRelativeToPlayer("hammer_enemy");
                        // Emits a full capacity's worth, 30 particles per second for the spark
                        // system built in the constructor, each time a downward leg ends.
                        ParticleSystemsList[0].Settings.EmitPerSecond = ParticleSystemsList[0].Settings.Capacity;
                        // patrolDirection is not normalized here, so the offset is 100 times its
                        // length; with (0,-1,0) the sparks appear 100 units below the hammer.
                        ParticleSystemsList[0].Settings.EmitPosition = position + patrolDirection * 100;
                        patrolSpeed = speedUpwards;
                        Position = InitialPosition + MovingDirection * ((float)Math.Sqrt(patrolDistanceSq) - 1);
                        MovingDirection = directionUpwards;
                    }
                }
            }
            base.UpdateAI(dt);
        }

        public override void AffectPlayer(MainCharacter player)
        {
            player.Health -= 25;

            Vector3 direction = Vector3.Subtract(player.position, this.position);
            direction.Normalize();
            // The impulse points from the hammer to the player with strength
            // patrolSpeed*50000/350, so a patrolSpeed of 70 gives 10000.
            player.RigidBody.ApplyImpulseForce(new Force(player.position, direction, this.patrolSpeed * 50000 / 350.0f));

            base.AffectPlayer(player);
        }

        public override void ResetForNextLevel()
        {
            MovingDirection = directionDownwards;
            patrolSpeed = speedDownwards;
            base.ResetForNextLevel();
        }

        public override void BehaveToCollision()
        {
            // Reverses the leg at once without clamping the position, unlike the limit check in
            // UpdateAI.
            if (patrolSpeed == speedUpwards)
            {
                patrolSpeed = speedDownwards;
                MovingDirection = directionDownwards;
            }
            else
            {
                patrolSpeed = speedUpwards;
                MovingDirection = directionUpwards;
            }
        }
    }
}
