/*
 * Once the game is completed, swings an aim child back and forth. For a countdown of 120 dt units
 * it sprays a particle fountain along the child's direction and fires rockets from a fixed pool
 * built in the constructor. UpdateAI does all of this: it swings the child, counts down the fire
 * delay and the celebration time, and relaunches one free rocket at a time from the child's tip
 * with a launch burst. Each rocket joins the engine and level physics lists on its first launch
 * and is taken out again in Dispose. ResetForNextLevel rewinds the burst, the fire delay and every
 * rocket.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using IxveRix;
using IxveRix.GameHelpers;
using IxveRix.GameSystem;
using GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies;
using IxveRix.Graphics.ParticleSystem;
using IxveRix.Graphics;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies 
{
    class FireworksLauncherEnemy : AreaEnemy
    {
        private float aimAccuracy;
        private float fireRate;
        /// <summary>
        /// Countdown to the next allowed launch, reduced by dt only while it is above zero.
        /// </summary>
        private float elapsedTime;
        private int totalRocketCount;
        private float rocketSpeed;
        private float rocketAliveTime;
        private float sensorLength;
        private float sensorRotatingSpeed;
        /// <summary>
        /// Signed step added to the aim child's Z rotation on each celebrating frame. It flips
        /// between 1 and -1 when the swing reaches +50 or -50.
        /// </summary>
        private float rotationStep = 1;
        /// <summary>
        /// Remaining celebration time. When it reaches zero, the whole celebration branch of
        /// UpdateAI stops running.
        /// </summary>
        private float timeToSelebrate;

        /// <summary>
        /// Pool of totalRocketCount rockets that is reused for every launch. No rocket is created
        /// after construction.
        /// </summary>
        private FireworkEnemy[] fireworks;

        public FireworksLauncherEnemy(Vector3 position, Vector3 rotation, Vector3 scales,
                                             int totalRocketCount, float sensorLength,
                                             int sensorPotentialArea1, int sensorPotentialArea2,
                                             float sensorRotatingSpeed, float fireRate, 
                                             float aimAccuracy, float rocketAliveTime, 
                                             float rocketSpeed, float rocketAccuracy)
            : base("Rotating Detector Enemy", 26, 15, position, rotation, scales, Vector3.One, false)
        {
            this.totalRocketCount = totalRocketCount;

            this.fireRate = fireRate;
            // Starting at fireRate, and being reset to it on every non-celebrating frame, makes
            // the first rocket wait one full fireRate after the celebration begins.
            this.elapsedTime = fireRate;
            this.aimAccuracy = aimAccuracy;
            this.rocketAliveTime = rocketAliveTime;
            this.rocketSpeed = rocketSpeed;

            this.sensorLength = sensorLength;
            this.sensorRotatingSpeed = sensorRotatingSpeed;

            // The single child is the aim piece. Its local Y axis gives the direction for rockets,
            // the launch burst and the fountain.
            this.Children = new GameObject[1];
            Children[0] = new RotatingDetectorAimEnemy(new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(1, 1, 1),
                                                    scales);
            
            fireworks = new FireworkEnemy[totalRocketCount];

            for (int i = 0; i < fireworks.Length; i++)
            {
                // Rockets are only built here. They enter the physics lists when they are first
                // launched.
                fireworks[i] = new FireworkEnemy(Vector3.Zero, Vector3.Zero, new Vector3(1, 1, 1),
                                                     scales, rocketSpeed, rocketAccuracy);
            }

            
            // Particle system 0 is the launch burst and system 1, added next, is the fountain.
            // UpdateAI and ResetForNextLevel index them by this order.
            this.AddParticleSystem(new PSRotatingDetectorAtLaunch(false, true, 20, Vector3.Zero));
            this.ParticleSystemsList[0].RunOnce = true;

            this.AddParticleSystem(new PSFireworksFountain(false, true, 100, new Vector3(0, -0.8f, 0)));
                                                                                 
                                                                                 
            timeToSelebrate = 120;
        }

        public override void Dispose()
        {
            // Because fireworks is set to null after the first pass, a repeated Dispose skips the
            // loop.
            if (fireworks != null)
            {
                for (int i = 0; i < fireworks.Length; i++)
                {
                    // A rocket is taken out of both physics lists it joined at launch before it is
                    // disposed.
                    GameEngine.PhysicsEngine.PhysicsObjectsList.Remove(fireworks[i]);
                    GameEngine.thisGame.CurrentLevel.PhysicsObjectsList.Remove(fireworks[i]);
                    fireworks[i].Dispose();
                    fireworks[i] = null;
                }

                fireworks = null;
            }

            base.Dispose();
        }

        public override void UpdateAI(float dt)
        {
            MainCharacter player = (GameEngine.thisGame as ObjectiveMoon3D).mainCharacter;

            // The celebration runs only while the game is completed and time remains. Otherwise
            // the else branch keeps the fire delay at fireRate.
            if (GameEngine.GameCompleted && timeToSelebrate>0)
            {
                Vector3 tipPosition;
                // Child position carried into world space, used as the launch point.
                Vector3.Transform(ref Children[0].position, ref WorldMatrix, out tipPosition);

                // rotating plane
                float deltaRotation = rotationStep;

                // Clamp at ±50. For example, Z 49.5 plus step 1 would give 50.5, so the delta
                // becomes 0.5, Z lands on 50 and the step turns to -1.
                if (Children[0].Rotation.Z + deltaRotation > 50)
                {
                    deltaRotation = 50 - Children[0].Rotation.Z;
                    rotationStep = -1;
                }
                else if (Children[0].Rotation.Z + deltaRotation < -50)
                {
                    deltaRotation = -50 - Children[0].Rotation.Z;
                    rotationStep = 1;
                }

                Children[0].Rotation.Z += deltaRotation;
                Children[0].RotateAroundAxisBy(ref BodyCoordinates.AxisZ, deltaRotation);

                if (elapsedTime > 0)
                    elapsedTime -= dt;

                if (timeToSelebrate > 0)
                    timeToSelebrate -= dt;

                // When the countdown is spent, the fountain is set to RunOnce. On the next frame
                // timeToSelebrate > 0 fails and this block stops.
                if (timeToSelebrate <= 0)
                    ParticleSystemsList[1].RunOnce = true;

                this.ParticleSystemsList[1].Settings.EmitPerSecond = 10;
                // The fountain is re-aimed every frame, so it follows the swinging child.
                this.ParticleSystemsList[1].Settings.EmitPosition = position + 20 * Children[0].BodyCoordinates.LocalY;
                this.ParticleSystemsList[1].Settings.MinimumVelocity = 165 * Children[0].BodyCoordinates.LocalY;
                this.ParticleSystemsList[1].Settings.MaximumVelocity = 350 * Children[0].BodyCoordinates.LocalY;

                if (elapsedTime <= 0)
                {
                    Vector3 fireDestination = new Vector3();
                    Vector3 resetVec = new Vector3();

                    for (int i = 0; i < fireworks.Length; i++)
                    {
                        FireworkEnemy rocket = fireworks[i];

                        // A rocket counts as free only when rocketAliveTime is exactly 0. This
                        // class sets it to at least 1 on launch and never back to 0.
                        if (rocket.rocketAliveTime == 0)
                        {
                            // Only a rocket's first launch restarts the fire delay and adds it to
                            // the physics lists. Once every rocket has been added, elapsedTime
                            // stays at or below zero, so a free rocket is relaunched on the first
                            // frame it becomes free.
                            if (!rocket.added)
                            {
                                rocket.added = true;
                                
                                elapsedTime = fireRate;
                                GameEngine.PhysicsEngine.PhysicsObjectsList.Add(rocket);
                                GameEngine.thisGame.CurrentLevel.PhysicsObjectsList.Add(rocket);

                                rocket.ParticleSystemsList[0].RunOnce = false;
                                rocket.ParticleSystemsList[0].UpdateByGraphicsEngine = false;

                                rocket.ParticleSystemsList[1].RunOnce = false;
                                rocket.ParticleSystemsList[1].UpdateByGraphicsEngine = false;

                                // The burst is reset and fired from the same point where rockets
                                // spawn. EmitPerSecond equals Capacity, which is 20 from the
                                // constructor.
                                this.ParticleSystemsList[0].ResetSystem();

                                this.ParticleSystemsList[0].RunOnce = true;
                                this.ParticleSystemsList[0].Settings.EmitPosition = tipPosition + 40 * Children[0].BodyCoordinates.LocalY;

                                this.ParticleSystemsList[0].Settings.EmitPerSecond = this.ParticleSystemsList[0].Settings.Capacity;

                                this.ParticleSystemsList[0].Settings.EmitRange = 10 * Children[0].BodyCoordinates.LocalY;

                                // The two velocity bounds are negatives of each other, so the
                                // range is centred on zero across the child's X axis and the Z
                                // axis.
                                this.ParticleSystemsList[0].Settings.MinimumVelocity = 30 * Children[0].BodyCoordinates.LocalX +
                                                                                       30 * BodyCoordinates.AxisZ;

                                this.ParticleSystemsList[0].Settings.MaximumVelocity = -30 * Children[0].BodyCoordinates.LocalX +
                                                                                       -30 * BodyCoordinates.AxisZ;

                            }

                            // Lifetime is 1 plus a random value from 0 to rocketAliveTime. For
                            // example, rocketAliveTime 3 gives between 1 and 4.
                            rocket.rocketAliveTime = 1 + Utility.GetRandomFloat(0, rocketAliveTime);


                            // Spawns 40 units along the aim direction from the tip, matching the
                            // burst position.
                            rocket.Position = tipPosition + 40 * Children[0].BodyCoordinates.LocalY;
                            rocket.Reset(ref rocket.position, ref rocket.Rotation, ref rocket.scales);

                            // Copying the child's local orientation points the rocket along the
                            // current aim.
                            rocket.OrientationMatrix = rocket.LocalOrientationMatrix = this.Children[0].LocalOrientationMatrix;
                            rocket.BodyCoordinates.Update(ref rocket.LocalOrientationMatrix);

                            rocket.UpdateWorldMatrix(ref Utility.IdMatrix, ref Utility.IdMatrix);
                            rocket.TransformCollisionDataToWorld();
                            rocket.TransformCollisionDataToWorld();

                            // The rigid body restarts at the new position, with zero vectors for
                            // its other two arguments.
                            rocket.RigidBody.Reset(ref rocket.position, ref resetVec, ref resetVec);
                            this.PlaySoundRelativeToPlayer("rotatingdetectorrocket_launch");

                            
                            
                            // At most one rocket is launched per frame.
                            break; // no need to process other rockets in array
                        }
                    }//end for
                }//end elapsedtime

                }
            else
            {
                elapsedTime = fireRate;
            }

            

            base.UpdateAI(dt);
        }

        public override void ResetForNextLevel()
        {
            // Rewinds the launch burst, the fire delay and every pooled rocket before the base
            // reset.
            this.ParticleSystemsList[0].ResetSystem();

            elapsedTime = fireRate;

            for (int i = 0; i < fireworks.Length; i++)
                fireworks[i].ResetForNextLevel();
            

            base.ResetForNextLevel();
        }
    }
}
