/*
 * A fixed area enemy turns a child aimer toward where the player is predicted to be. While the
 * player is alive and in range, it launches homing missiles from a fixed pool on a countdown. The
 * constructor builds the aimer child, the missile pool and a launch particle burst. UpdateAI
 * reuses the first missile whose rocketAliveTime is 0; on that missile's first launch it also adds
 * it to the engine and level physics lists, so Dispose removes the missiles from both lists.
 * LaserBeamEnemy is a ghost-collision area that takes health from the player on contact.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using IxveRix;
using IxveRix.GameHelpers;
using IxveRix.GameSystem;
using IxveRix.Graphics;
using IxveRix.Physics;
using IxveRix.Graphics.ParticleSystem;
using GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies
{
    class RocketLauncher360Enemy:AreaEnemy
    {
        private float aimAccuracy;
        private float fireRate, elapsedTime;
        private float range;
        private int totalRocketCount;
        private float rocketSpeed;
        private float rocketAliveTime;

        /// <summary>
        /// Pool of totalRocketCount missiles created once; UpdateAI launches at most one per
        /// update, the first entry whose rocketAliveTime is 0.
        /// </summary>
        private HomingMissileEnemy[] rockets;

        public RocketLauncher360Enemy(Vector3 position, Vector3 rotation, Vector3 scales,
            float range, int totalRocketCount,float fireRate,float aimAccuracy, float rocketAliveTime, float rocketSpeed,float rocketAccuracy)
            : base("Rocket Launcher Enemy", 26, 12, position, rotation, scales,Vector3.One,false)
        {
            this.range = range;
            this.totalRocketCount = totalRocketCount;
            // The countdown starts full, so the first launch waits fireRate seconds of the player
            // being in range.
            this.elapsedTime = this.fireRate = fireRate;
            this.aimAccuracy = aimAccuracy;
            this.rocketAliveTime = rocketAliveTime;
            this.rocketSpeed = rocketSpeed;

            Children = new GameObject[1];
            // The aimer sits at the local origin; UpdateAI turns its position and LocalY into
            // world space each update.
            Children[0] = new RocketLauncherAimEnemy(new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(1, 1, 1), scales);
            rockets = new HomingMissileEnemy[totalRocketCount];
            for (int i = 0; i < rockets.Length; i++)
            {
                rockets[i] = new HomingMissileEnemy(Vector3.Zero, Vector3.Zero, new Vector3(1, 1, 1), scales,rocketSpeed,rocketAccuracy);
            }

            //fire particles
            AddParticleSystem(new PSRocketLauncherAtLaunch(false, true, 30, Vector3.Zero));
            // Index 0 is the launch burst that UpdateAI and ResetForNextLevel address directly.
            ParticleSystemsList[0].RunOnce = true;
        }

        public override void Dispose()
        {
            if (rockets != null)
            {
                for (int i = 0; i < rockets.Length; i++)
                {
                    // A launched missile was added to both lists, so it is removed from both
                    // before disposal.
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
            MainCharacter player = (GameEngine.thisGame as ObjectiveMoon3D).mainCharacter;
            if (player.Health > 0)
            {
                //our childs world position
                Vector3 aimPosition;
                Vector3.Transform(ref Children[0].position, ref WorldMatrix, out aimPosition);

                //our childs orientation
                Vector3 aimOrientation;
                Vector3.Transform(ref Children[0].BodyCoordinates.LocalY, ref OrientationMatrix, out aimOrientation);
                aimOrientation.Normalize();//assure
                
                //get distance from our target to our aimer
                Vector3 distance;
                // For example, with aimAccuracy 0.5 and player velocity (10,0,0), the aim point is
                // 5 units ahead along X.
                Vector3 targetPosition = player.position + player.RigidBody.Velocity * aimAccuracy;//fire to player's predicted position
                Vector3.Subtract(ref targetPosition, ref aimPosition, out distance);
                float len = distance.Length();
                if (len < range)
                {
                    distance.Normalize();

                    //get cross product of child and distace desired distance
                    Vector3 cross;
                    // Both vectors are normalized, so the cross product is zero when the aimer
                    // points at the target, and the sign of its Z gives the side to turn toward.
                    Vector3.Cross(ref distance, ref aimOrientation, out cross);

                    //relaxed mode
                    float angle = MathHelper.ToDegrees(cross.Z) * dt * 3;
                    // The stored Rotation.Z and the actual rotation about AxisZ get the same
                    // angle, which keeps them in step.
                    Children[0].Rotation.Z += angle;
                    Children[0].RotateAroundAxisBy(ref BodyCoordinates.AxisZ, angle);


                    // The countdown only advances while the player is alive and in range.
                    if (elapsedTime > 0)
                        elapsedTime -= dt;
                    if (elapsedTime <= 0)
                    {
                        // Zero force and rotation rate, so a relaunched missile starts from rest.
                        Vector3 force = new Vector3();
                        Vector3 rotRate = new Vector3();
                        for (int i = 0; i < rockets.Length; i++)
                        {
                            HomingMissileEnemy hme = rockets[i];
                            if (hme.rocketAliveTime == 0)
                            {
                                // First launch of this missile: register it for physics and switch
                                // its two particle systems to the settings below.
                                if (!hme.added)
                                {
                                    hme.added = true;
                                    elapsedTime = fireRate;
                                    GameEngine.PhysicsEngine.PhysicsObjectsList.Add(hme);
                                    GameEngine.thisGame.CurrentLevel.PhysicsObjectsList.Add(hme);
                                    hme.ParticleSystemsList[0].RunOnce = false;
                                    hme.ParticleSystemsList[0].UpdateByGraphicsEngine = false;
                                    hme.ParticleSystemsList[1].RunOnce = false;
                                    hme.ParticleSystemsList[1].UpdateByGraphicsEngine = false;

                                    //setup core fire at sttart
                                    ParticleSystemsList[0].ResetSystem();
                                    ParticleSystemsList[0].RunOnce = true;
                                    ParticleSystemsList[0].Settings.EmitPosition = position;
                                    // Emitting Capacity particles per second makes the single run
                                    // a short full burst.
                                    ParticleSystemsList[0].Settings.EmitPerSecond = ParticleSystemsList[0].Settings.Capacity;
                                    // Velocities point against the aimer's local Y, the opposite
                                    // way to the missile's flight.
                                    ParticleSystemsList[0].Settings.MinimumVelocity = Children[0].BodyCoordinates.LocalY * -80;
                                    ParticleSystemsList[0].Settings.MaximumVelocity = Children[0].BodyCoordinates.LocalY * -30;
                                }
                                hme.rocketAliveTime = rocketAliveTime;
                                //place
                                hme.Position = aimPosition + aimOrientation * 40;
                                hme.Reset(ref hme.position, ref hme.Rotation, ref hme.scales);

                                // The missile takes the aimer's orientation, and its body axes,
                                // world matrix and collision data are rebuilt before the rigid
                                // body reset.
                                hme.OrientationMatrix = hme.LocalOrientationMatrix = Children[0].LocalOrientationMatrix;
                                hme.BodyCoordinates.Update(ref hme.LocalOrientationMatrix);
                                hme.UpdateWorldMatrix(ref Utility.IdMatrix, ref Utility.IdMatrix);
                                hme.TransformCollisionDataToWorld();
                                hme.TransformCollisionDataToWorld();
                                
                                hme.RigidBody.Reset(ref hme.position, ref force, ref rotRate);

                                PlaySoundRelativeToPlayer("rocket_launch");

                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                // While the player is dead, the countdown is held full, so firing resumes only
                // after a whole fireRate delay.
                elapsedTime = fireRate;
            }
            base.UpdateAI(dt);
        }

        public override void ResetForNextLevel()
        {
            //reset particles
            ParticleSystemsList[0].ResetSystem();
            // Resetting the countdown keeps a new level from starting with an immediate launch.
            elapsedTime = fireRate;
            for (int i = 0; i < rockets.Length; i++)
            {
                rockets[i].ResetForNextLevel();
            }
            base.ResetForNextLevel();
        }
    } 

    class LaserBeamEnemy : AreaEnemy
    {
        public LaserBeamEnemy(Vector3 position, Vector3 rotation, Vector3 scales, Vector3 scalesParent)
            : base("Lazer Beam Enemy", 26, 2, position, rotation, scales, scalesParent, true)
        {
            // Ghost collision lets the beam report contact without blocking movement.
            GhostCollision = true;
        }

        public override void AffectPlayer(MainCharacter player)
        {
            // Each AffectPlayer call removes 10 health before the base area handling runs.
            player.Health -= 10;

            base.AffectPlayer(player);
        }
    }
}
