/*
 * Builds an enemy whose aim and sensor children spin together about its Z axis, and which fires
 * rockets from a fixed pool when the sensor reports a target. The constructor creates the two
 * children, the rocket pool and a launch particle burst. Each UpdateAI call turns the children and
 * counts the fire cooldown down. Once the cooldown has run out and the sensor's targetAcquired
 * flag is set, it takes the first idle rocket, places it 40 units along the aim child's Y axis and
 * resets it there. Dispose and ResetForNextLevel tear down or rewind the same rocket pool.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

using IxveRix;
using IxveRix.GameSystem;
using IxveRix.GameHelpers;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies
{
    class RotatingDetector360Enemy : AreaEnemy
    {
        /// <summary>
        /// Multiplier on the player's velocity that shifts the aim point ahead of where the player
        /// is now.
        /// </summary>
        float aimAccuracy;

        float fireRate; //every x seconds
        /// <summary>
        /// Time left before the next rocket may fire. It counts down from fireRate and is set back
        /// to fireRate on a first launch, while the player is dead, and on level reset.
        /// </summary>
        float elapsedTime;

        int totalRocketCount;

        float rocketSpeed;
        /// <summary>
        /// Copied into a rocket on launch; a rocket whose own rocketAliveTime is 0 is the one
        /// UpdateAI treats as free to reuse.
        /// </summary>
        float rocketAliveTime;

        float sensorLength;
        float sensorRotatingSpeed;

        /// <summary>
        /// Pool sized once to totalRocketCount in the constructor and reused for every launch; it
        /// is not resized.
        /// </summary>
        RotatingDetectorRocketEnemy[] rockets;

        public RotatingDetector360Enemy(Vector3 position,
            Vector3 rotation,
            Vector3 scales,
            int totalRocketCount,
            float sensorLength, int sensorPotentialArea1, int sensorPotentialArea2,
            float sensorRotatingSpeed,
            float fireRate, float aimAccuracy, float rocketAliveTime, float rocketSpeed, float rocketAccuracy)
            : base("Rotating Detector Enemy", 26, 15, position, rotation, scales, Vector3.One, false)
        {
            this.totalRocketCount = totalRocketCount;

            this.fireRate = fireRate;
            // Starting at fireRate means no rocket can fire until a full period has passed.
            this.elapsedTime = fireRate;

            this.aimAccuracy = aimAccuracy;
            this.rocketAliveTime = rocketAliveTime;
            this.rocketSpeed = rocketSpeed;

            this.sensorLength = sensorLength;
            this.sensorRotatingSpeed = sensorRotatingSpeed;

            // Index 0 is the aim child that gives the launch point and orientation, and index 1 is
            // the sensor whose targetAcquired flag gates firing. UpdateAI casts by these
            // positions, so the order and types must stay as built here.
            Children = new GameObject[2];
            Children[0] = new RotatingDetectorAimEnemy(new Vector3(0, 0, 0), new Vector3(0, 0, 0),
                new Vector3(1, 1, 1), scales);

            // The sensor is scaled by sensorLength on all three axes, so sensorLength 5 gives a
            // scale of (5,5,5).
            Children[1] = new RotatingDetectorSensorEnemy(Vector3.Zero, Vector3.Zero,
                new Vector3(sensorLength, sensorLength, sensorLength), scales);

            (Children[1] as RotatingDetectorSensorEnemy).potentialAreas[0] = sensorPotentialArea1;
            (Children[1] as RotatingDetectorSensorEnemy).potentialAreas[1] = sensorPotentialArea2;

            rockets = new RotatingDetectorRocketEnemy[totalRocketCount];
            for (int i = 0; i < rockets.Length; i++)
            {
                // Every rocket is built up front with the same speed and accuracy, so launching
                // never allocates.
                rockets[i] = new RotatingDetectorRocketEnemy(Vector3.Zero, Vector3.Zero,
                    new Vector3(1, 1, 1), scales, rocketSpeed, rocketAccuracy);
            }
            

            // This becomes ParticleSystemsList[0], the launch burst that UpdateAI repositions and
            // restarts on each first launch of a rocket.
            AddParticleSystem(new PSRotatingDetectorAtLaunch(false, true, 20, Vector3.Zero));
            ParticleSystemsList[0].RunOnce = true;
        }

        /// <summary>
        /// Each rocket is removed from both the engine's and the current level's physics lists
        /// before it is disposed, so neither list keeps a disposed rocket. Setting rockets to null
        /// makes a repeated call skip the loop.
        /// </summary>
        public override void Dispose()
        {
            if (rockets != null)
            {
                for (int i = 0; i < rockets.Length; i++)
                {
                    GameEngine.PhysicsEngine.PhysicsObjectsList.Remove(rockets[i]);
                    GameEngine.thisGame.CurrentLevel.PhysicsObjectsList.Remove(rockets[i]);
                    rockets[i].Dispose();
                    rockets[i] = null;
                }
                rockets = null;
            }

            base.Dispose();
        }

        public override void UpdateAI(float dt)
        {
            ObjectiveMoon3D game = (GameEngine.thisGame as ObjectiveMoon3D);

            MainCharacter mainCharacter = game.mainCharacter;
            // Turning, aiming and firing all run only while the player has health; otherwise the
            // cooldown is held at fireRate.
            if (mainCharacter.Health > 0)
            {
                Vector3 worldPos;
                // World position of the aim child, taken from its local position through this
                // enemy's world matrix. Rockets and the burst start 40 units along yAxis from
                // here.
                Vector3.Transform(ref Children[0].position, ref WorldMatrix, out worldPos);

                Vector3 yAxis;
                // The aim child's local Y axis turned into world orientation and normalized, so
                // that yAxis * 40 is exactly 40 units long.
                Vector3.Transform(ref Children[0].BodyCoordinates.LocalY, ref OrientationMatrix, out yAxis);
                yAxis.Normalize();

                Vector3 worldPosOfTargetOrigin;
                // The aim point leads the player: with a velocity of (10,0,0) and an aimAccuracy
                // of 0.5 it lies 5 units ahead on X.
                Vector3 worldPosOfTarget = mainCharacter.position + mainCharacter.RigidBody.Velocity * aimAccuracy;
                Vector3.Subtract(ref worldPosOfTarget, ref worldPos, out worldPosOfTargetOrigin);
                worldPosOfTargetOrigin.Normalize();

                Vector3 axis;
                Vector3.Cross(ref worldPosOfTargetOrigin, ref yAxis, out axis);

                float angle = MathHelper.ToDegrees(axis.Z);



                // Both children get the same Z rotation step and the same turn about the body Z
                // axis, so the aim child and the sensor stay lined up. A speed of 2 with dt 0.02
                // turns each by 0.04.
                Children[0].Rotation.Z += sensorRotatingSpeed * dt;
                Children[1].Rotation.Z += sensorRotatingSpeed * dt;
                Children[0].RotateAroundAxisBy(ref BodyCoordinates.AxisZ, sensorRotatingSpeed * dt);
                Children[1].RotateAroundAxisBy(ref BodyCoordinates.AxisZ, sensorRotatingSpeed * dt);

                // While the cooldown runs, the sensor flag is cleared every frame, so only a
                // detection made after the cooldown ends can trigger a launch.
                if (elapsedTime > 0)
                {
                    elapsedTime -= dt;
                    (Children[1] as RotatingDetectorSensorEnemy).targetAcquired = false;
                }

                // This is a separate check, so the frame on which the cooldown reaches zero also
                // enters here, though the flag was cleared just above on that frame.
                if (elapsedTime <= 0)
                {
                    Vector3 zeroVector = new Vector3();
                    Vector3 zeroVector2 = new Vector3();

                    if ((Children[1] as RotatingDetectorSensorEnemy).targetAcquired == true)
                    {
                        // Scans the pool in order and uses only the first rocket whose
                        // rocketAliveTime is exactly 0. The break leaves the rest alone, so at
                        // most one rocket launches per update; if every rocket is busy, nothing
                        // fires and the flag stays set.
                        for (int i = 0; i < rockets.Length; i++)
                        {
                            RotatingDetectorRocketEnemy rocket = rockets[i];

                            if (rocket.rocketAliveTime == 0)
                            {
                                // Only a rocket that has not yet been added runs this block. It
                                // restarts the cooldown, clears the sensor flag, registers the
                                // rocket with both physics lists and plays the launch burst.
                                if (rocket.added == false)
                                {
                                    rocket.added = true;

                                    (Children[1] as RotatingDetectorSensorEnemy).targetAcquired = false;
                                    elapsedTime = fireRate;

                                    GameEngine.PhysicsEngine.PhysicsObjectsList.Add(rocket);
                                    GameEngine.thisGame.CurrentLevel.PhysicsObjectsList.Add(rocket);

                                    // Both of the rocket's particle systems are set to keep
                                    // running and are taken off updates by the graphics engine.
                                    rocket.ParticleSystemsList[0].RunOnce = false;
                                    rocket.ParticleSystemsList[0].UpdateByGraphicsEngine = false;
                                    rocket.ParticleSystemsList[1].RunOnce = false;
                                    rocket.ParticleSystemsList[1].UpdateByGraphicsEngine = false;
                                    ParticleSystemsList[0].ResetSystem();
                                    ParticleSystemsList[0].RunOnce = true;

                                    // The burst emits from the launch point at a rate equal to its
                                    // capacity (20 from the constructor). Its velocity spans +30
                                    // to -30 along the aim child's local X axis and the body Z
                                    // axis, symmetric around zero.
                                    ParticleSystemsList[0].Settings.EmitPosition = worldPos + yAxis * 40;
                                    ParticleSystemsList[0].Settings.EmitPerSecond = ParticleSystemsList[0].Settings.Capacity;
                                    ParticleSystemsList[0].Settings.EmitRange = Children[0].BodyCoordinates.LocalY * 10;
                                    ParticleSystemsList[0].Settings.MinimumVelocity =
                                        Children[0].BodyCoordinates.LocalX * 30 + BodyCoordinates.AxisZ * 30;
                                    ParticleSystemsList[0].Settings.MaximumVelocity =
                                        Children[0].BodyCoordinates.LocalX * -30 + BodyCoordinates.AxisZ * -30;
                                }

                                // A non-zero alive time takes this rocket out of the free set
                                // until its rocketAliveTime is 0 again.
                                rocket.rocketAliveTime = rocketAliveTime;

                                // Position, orientation, world matrix and collision data are
                                // rebuilt in this order, so the rocket starts at the launch point
                                // with the aim child's orientation. The identity matrices apply no
                                // extra parent transform.
                                rocket.Position = worldPos + yAxis * 40;
                                rocket.Reset(ref rocket.position, ref rocket.Rotation, ref rocket.scales);

                                rocket.OrientationMatrix = rocket.LocalOrientationMatrix
                                    = Children[0].LocalOrientationMatrix;

                                rocket.BodyCoordinates.Update(ref rocket.LocalOrientationMatrix);

                                rocket.UpdateWorldMatrix(ref Utility.IdMatrix, ref Utility.IdMatrix);

                                rocket.TransformCollisionDataToWorld();
                                rocket.TransformCollisionDataToWorld();

                                // The rigid body is moved to the new position, with the two zero
                                // vectors created above.
                                rocket.RigidBody.Reset(ref rocket.position, ref zeroVector, ref zeroVector2);

                                PlaySoundRelativeToPlayer("rotatingdetectorrocket_launch");

                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                // A dead player keeps the cooldown full, so after a respawn a whole fireRate
                // period passes before the first shot.
                elapsedTime = fireRate;
            }

            base.UpdateAI(dt);
        }

        /// <summary>
        /// Rewinds the launch burst, the cooldown and every pooled rocket before the base reset
        /// runs.
        /// </summary>
        public override void ResetForNextLevel()
        {
            ParticleSystemsList[0].ResetSystem();
            elapsedTime = fireRate;

            for (int i = 0; i < rockets.Length; i++)
            {
                rockets[i].ResetForNextLevel();
            }

            base.ResetForNextLevel();
        }
    }
}
