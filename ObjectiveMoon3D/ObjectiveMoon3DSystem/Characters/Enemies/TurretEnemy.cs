/*
 * Runs a turret enemy that follows the main character by turning a child aim piece toward a lead
 * point, within limits. It fires bullets from a fixed pool on a timer. The constructor builds the
 * aim child, creates totalBulletCount bullet objects and sets up a one-shot particle system used
 * as a launch burst. UpdateAI aims and fires each frame. A bullet joins the physics lists on its
 * first launch and stays there until Dispose removes it.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using IxveRix;
using IxveRix.Physics;
using Microsoft.Xna.Framework.Graphics;
using IxveRix.GameSystem;
using IxveRix.GameHelpers;
using GameEngine3D.ObjectiveMoon3DSystem.Characters;
using GameEngine3D.ObjectiveMoon3DSystem;
using GameEngine3D.ObjectiveMoon3DSystem.Characters.Items;
using IxveRix.Graphics.ParticleSystem;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies
{
    class TurretEnemy : AreaEnemy
    {
        /// <summary>
        /// Multiplier on the player's velocity used to lead the shot; 0 aims at the player's
        /// current position.
        /// </summary>
        float aimAccuracy;
        float fireRate;
        /// <summary>
        /// Countdown to the next shot, refilled from fireRate after each firing attempt and while
        /// the player is dead.
        /// </summary>
        float elapsedTime;
        int totalBulletCount = 0;
        float bulletSpeed = 0;
        float bulletAliveTime = 0;

        /// <summary>
        /// Fixed bullet pool; a bullet whose bulletAliveTime is 0 counts as free to launch.
        /// </summary>
        TurretBulletEnemy[] bullets;

        public TurretEnemy(Vector3 position, Vector3 rotation, Vector3 scales, int totalBulletCount, float fireRate, float aimAccuracy,
                           float bulletAliveTime, float bulletSpeed = 300) : 
                    base("Turret Enemy", 26, 6, position, rotation, scales, Vector3.One, true)
        {
            //set properties
            this.totalBulletCount = totalBulletCount;
            // Starting the countdown full means the first shot comes one fireRate after aiming
            // starts, not on the first frame.
            this.elapsedTime = this.fireRate = fireRate;
            this.aimAccuracy = aimAccuracy;
            this.bulletAliveTime = bulletAliveTime;
            this.bulletSpeed = bulletSpeed;
            
            Children = new GameObject[1];
            // The single child is the aim piece, placed 17 units up the turret's local Y; UpdateAI
            // reads Children[0] as the muzzle and turns only it.
            Children[0] = new TurretAimEnemy(new Vector3(0,17,0), new Vector3(0, 0, 0), new Vector3(1, 1, 1), scales);

            //load ammo
            bullets = new TurretBulletEnemy[totalBulletCount];
            for (int i = 0; i < bullets.Length; ++i)
            {
                bullets[i] = new TurretBulletEnemy(Vector3.Zero, Vector3.Zero, new Vector3(1, 1, 1), scales);
            }

            #region hack for bullets by detector
            // Index 0 is this burst system, and UpdateAI reconfigures ParticleSystemsList[0] at
            // launch, so adding a system before it would shift that index.
            AddParticleSystem(new PSRotatingDetectorAtLaunch(false, true, 20, Vector3.Zero));
            ParticleSystemsList[0].RunOnce = true;
            #endregion
        }

        public override void Dispose()
        {
            if (bullets != null)
            {
                for (int i = 0; i < bullets.Length; ++i)
                {
                    // Each bullet leaves both the engine and the level physics lists, the same two
                    // lists it joins at launch, before it is disposed.
                    GameEngine.PhysicsEngine.PhysicsObjectsList.Remove(bullets[i]);
                    GameEngine.thisGame.CurrentLevel.PhysicsObjectsList.Remove(bullets[i]);
                    bullets[i].Dispose();
                    bullets[i] = null;
                }

                bullets = null;
            }

            base.Dispose();
        }

        #region AI
        public override void UpdateAI(float dt)
        {
            MainCharacter thisMainCharacter = ((ObjectiveMoon3D)GameEngine.thisGame).mainCharacter;
            // While the player is dead the turret neither aims nor fires.
            if (thisMainCharacter.Health > 0)
            {
                Vector3 aimWorld;
                // The muzzle point and the barrel direction both come from the aim child: its
                // local position through the turret's world matrix, and its local Y axis through
                // the turret's orientation.
                Vector3.Transform(ref Children[0].position, ref WorldMatrix, out aimWorld);

                Vector3 aimDirection;
                Vector3.Transform(ref (Children[0].BodyCoordinates.LocalY), ref OrientationMatrix, out aimDirection);
                aimDirection.Normalize();

                Vector3 direction;
                // Lead point: a player velocity of (100,0,0) with aimAccuracy 0.5 puts the target
                // 50 units ahead of the player along X.
                Vector3 target = thisMainCharacter.position + thisMainCharacter.RigidBody.Velocity * aimAccuracy;
                Vector3.Subtract(ref target, ref aimWorld, out direction);

                // Beyond 600 units from the muzzle the turret ignores the player, and the timer
                // does not run.
                if (direction.Length() < 600)
                {
                    direction.Normalize();

                    Vector3 theta;
                    // The Z of the cross product of target direction and barrel direction gives
                    // the signed turn about the turret's Z axis; it is 0 when the two line up.
                    Vector3.Cross(ref direction, ref aimDirection, out theta);

                    float factor;
                    // The turn step scales with frame time: a theta.Z of 0.5 becomes about 28.6
                    // after ToDegrees, and with dt of 1/60 that gives about 1.43 this frame.
                    factor = MathHelper.ToDegrees(theta.Z) * dt * 3;
                    // Rotation.Z is kept within ±65. In either clamp branch, factor is recomputed
                    // but neither the rotation nor the fire timer changes this frame.
                    if (Children[0].Rotation.Z + factor> 65)
                    {
                        factor = 65 - Children[0].Rotation.Z;
                    }
                    else if (Children[0].Rotation.Z + factor < -65)
                    {
                        factor = -65 - Children[0].Rotation.Z;
                    }
                    else
                    {
                        if(factor!=0)
                        {
                        Children[0].Rotation.Z += factor;
                        Children[0].RotateAroundAxisBy(ref BodyCoordinates.AxisZ, factor);
                        }
                        
                        elapsedTime -= dt;
                        if (elapsedTime <= 0)
                        {
                            elapsedTime = fireRate;

                            //launch bullet
                            Vector3 linearVelocityLocal;
                            Vector3.Multiply(ref aimDirection, bulletSpeed, out linearVelocityLocal);
                            Vector3 angularVelocityLocal = new Vector3(0, 0, 25);
                            // The first free bullet is fired. If every bullet is in flight, this
                            // period's shot is lost, because the timer was already refilled.
                            for (int i = 0; i < bullets.Length; ++i)
                            {
                                TurretBulletEnemy bullet = bullets[i];
                                if (bullet.bulletAliveTime == 0)
                                {
                                    // One-time registration with both physics lists; the flag
                                    // keeps a reused bullet from being added twice.
                                    if (!bullet.added)
                                    {
                                        bullet.added = true;

                                        GameEngine.PhysicsEngine.PhysicsObjectsList.Add(bullet);
                                        GameEngine.thisGame.CurrentLevel.PhysicsObjectsList.Add(bullet);

                                        //add streak
                                        bullet.ParticleSystemsList[0].RunOnce = false;
                                        bullet.ParticleSystemsList[0].UpdateByGraphicsEngine = false;
                                        bullet.ParticleSystemsList[1].RunOnce = false;
                                        bullet.ParticleSystemsList[1].UpdateByGraphicsEngine = false;
                                        // The burst is reset and retargeted only when a bullet
                                        // launches for the first time.
                                        ParticleSystemsList[0].ResetSystem();
                                        ParticleSystemsList[0].RunOnce = true;
                                        ParticleSystemsList[0].Settings.EmitPosition = aimWorld + aimDirection*40f;
                                        // Setting EmitPerSecond to Capacity makes
                                        // PSRotatingDetectorAtLaunch emit that many particles on
                                        // its next frame, after which it zeroes the value again.
                                        ParticleSystemsList[0].Settings.EmitPerSecond = ParticleSystemsList[0].Settings.Capacity;
                                        ParticleSystemsList[0].Settings.EmitRange = Children[0].BodyCoordinates.LocalY*10f;
                                        // Velocities range between ±30 along the aim child's local
                                        // X plus ±30 along the turret's Z, so the burst spreads
                                        // sideways from the muzzle.
                                        ParticleSystemsList[0].Settings.MinimumVelocity = Children[0].BodyCoordinates.LocalX * 30 + BodyCoordinates.AxisZ * 30;
                                        ParticleSystemsList[0].Settings.MaximumVelocity = Children[0].BodyCoordinates.LocalX * -30 + BodyCoordinates.AxisZ * -30;
                                    }

                                    bullet.bulletAliveTime = bulletAliveTime;
                                    // The bullet spawns 40 units ahead of the muzzle along the
                                    // barrel, the same point the burst uses.
                                    bullet.Position = aimWorld + aimDirection * 40f;
                                    bullet.UpdateWorldMatrix(ref Utility.IdMatrix, ref Utility.IdMatrix);
                                    bullet.TransformCollisionDataToWorld();

                                    bullet.TransformCollisionDataToWorld();
                                    // The bullet is given its start position, a velocity of
                                    // aimDirection times bulletSpeed (300 by default) and a spin
                                    // of 25 about Z.
                                    bullet.RigidBody.Reset(ref bullet.position, ref linearVelocityLocal, ref angularVelocityLocal);

                                    PlaySoundRelativeToPlayer("enemy_turret");
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Refilling here makes the turret wait a full period once the player is alive
                // again.
                elapsedTime = fireRate;
            }

            base.UpdateAI(dt);
        }
        #endregion

        /// <summary>
        /// Resets the burst, refills the timer and resets each pooled bullet before this object's
        /// own Reset and the base reset.
        /// </summary>
        public override void ResetForNextLevel()
        {
            ParticleSystemsList[0].ResetSystem();
            elapsedTime = fireRate;
            for (int i = 0; i < bullets.Length; ++i)
            {
                bullets[i].ResetForNextLevel();
            }
            Reset();
            base.ResetForNextLevel();
        }
    }
}
