/*
 * A fixed turret enemy that, while the player is alive and within 600 units, turns its aim child
 * toward where the player is predicted to be and fires pooled bullets on a timer. Bullets are all
 * created in the constructor but join the engine's and the level's physics lists only when first
 * fired. Dispose takes them out of both lists. A cooldown runs down during in-range updates and
 * goes back to fireRate after each shot attempt, while the player is dead, and on level reset. On
 * a bullet's first launch, the turret's first particle system is re-aimed and restarted as a
 * muzzle burst.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using IxveRix.GameSystem;
using IxveRix.GameHelpers;
using IxveRix;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies
{
    class Turret360Enemy : AreaEnemy
    {
        float aimAccuracy;
        float fireRate;
        float elapsedTime;
        int totalBulletCount;
        float bulletSpeed;
        float bulletAliveTime;
        TurretBulletEnemy[] bullets;

        public Turret360Enemy(Vector3 position, Vector3 rotation, Vector3 scales,
            int totalBulletCount, float fireRate, 
            float aimAccuracy, float bulletAliveTime, float bulletSpeed = 300)
            : base("Turret Enemy", 26, 9, position, rotation, scales, Vector3.One, true)
        {
            this.totalBulletCount = totalBulletCount;
            // The cooldown starts full, so the first shot comes one whole fireRate after the
            // player enters range.
            this.fireRate = elapsedTime = fireRate;
            this.aimAccuracy = aimAccuracy;
            this.bulletAliveTime = bulletAliveTime;
            this.bulletSpeed = bulletSpeed;

            //Add the aim as a child object
            Children = new IxveRix.GameObject[1];
            // UpdateAI reads this child's position and LocalY as the muzzle point and forward
            // direction, so it must sit at index 0.
            Children[0] = new TurretAimEnemy(new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(1, 1, 1), scales);

            // The pool size is fixed; if every bullet is still alive when a shot is due, no shot
            // is fired but the cooldown still restarts.
            bullets = new TurretBulletEnemy[totalBulletCount];
            for (int counter = 0; counter < bullets.Length; counter++)
            {
                bullets[counter] = new TurretBulletEnemy(Vector3.Zero, Vector3.Zero, new Vector3(1, 1, 1), scales);
            }

            //Add a particle to represent the emitter
            AddParticleSystem(new PSRotatingDetectorAtLaunch(false, true, 20, Vector3.Zero));
            // RunOnce keeps the emitter from looping; UpdateAI restarts it for each muzzle burst.
            ParticleSystemsList[0].RunOnce = true;
        }

        public override void Dispose()
        {
            if (bullets != null)
            {
                //Remove from the physics engine
                for (int counter = 0; counter < bullets.Length; counter++)
                {
                    // Bullets are removed from both lists because UpdateAI adds each fired bullet
                    // to both.
                    GameEngine.PhysicsEngine.PhysicsObjectsList.Remove(bullets[counter]);
                    GameEngine.thisGame.CurrentLevel.PhysicsObjectsList.Remove(bullets[counter]);
                    bullets[counter].Dispose();
                    bullets[counter] = null;
                }
                bullets = null;
            }
            
            base.Dispose();
        }

        public override void UpdateAI(float dt)
        {
            //If the player is alive, pursuit it
            MainCharacter player = ((ObjectiveMoon3D)GameEngine.thisGame).mainCharacter;
            if (player.Health > 0)
            {
                //Firstly verify the launcher is already pursuing the ship, in order to fire a bullet
                Vector3 turretMarked;
                //Take the world position of the mark
                Vector3.Transform(ref Children[0].position, ref WorldMatrix, out turretMarked);

                //Get the forward vector of the turret
                Vector3 turretOrientation;
                Vector3.Transform(ref Children[0].BodyCoordinates.LocalY, ref OrientationMatrix, out turretOrientation);
                turretOrientation.Normalize();
                //Find the player is closer enough
                Vector3 turretToShip;
                // aimAccuracy acts as a lead time: with velocity (100,0,0) and aimAccuracy 0.5,
                // the aim point lies 50 units ahead of the ship along X.
                Vector3 shipPosition = player.position + player.RigidBody.Velocity * aimAccuracy; //It predicts where's going to be the ship
                Vector3.Subtract(ref shipPosition, ref turretMarked, out turretToShip);
                if (turretToShip.Length() < 600f)
                {
                    turretToShip.Normalize();
                    Vector3 crossResult; 
                    Vector3.Cross(ref turretToShip, ref turretOrientation, out crossResult);
                    // For two unit vectors, the Z of their cross product is the sine of the signed
                    // angle between them in the XY plane, and its sign picks the turn direction.
                    // The step shrinks as the aim lines up: 0.5 gives about 28.6, times dt 0.016
                    // times 3, or about 1.4 per update.
                    float angle = MathHelper.ToDegrees(crossResult.Z) * dt * 3f;
                    //Second rotate the turret so it can pursuit it
                    Children[0].Rotation.Z +=  angle;
                    Children[0].RotateAroundAxisBy(ref BodyCoordinates.AxisZ, angle);

                    //Verify whether the turret is already facing the player ship
                    //In this case, if the cross product result is as close as zero, the turret should be facing the player
                    //So we need to fire
                    elapsedTime -= dt;
                    if (elapsedTime <= 0)
                    {
                        // The cooldown resets before the free-bullet search, so a missed shot
                        // still waits a full period.
                        elapsedTime = fireRate;

                        //Try to find a missile able to propel itself to pursuit the player
                        //Find a missile not launched
                        Vector3 direction;
                        Vector3 speedAux = new Vector3(0, 0, 25);
                        // The launch velocity is the aim direction scaled by bulletSpeed, 300 by
                        // default.
                        Vector3.Multiply(ref turretOrientation, bulletSpeed, out direction);
                        for (int missileCounter = 0; missileCounter < bullets.Length; missileCounter++)
                        {
                            TurretBulletEnemy bullet = bullets[missileCounter];
                            // A bulletAliveTime of zero marks a free bullet, and the first free
                            // one found is used.
                            if (bullet.bulletAliveTime == 0)
                            {
                                // The added flag makes sure each bullet is put in the physics
                                // lists only once.
                                if (!bullet.added)
                                {
                                    bullet.added = true;
                                    GameEngine.PhysicsEngine.PhysicsObjectsList.Add(bullet);
                                    GameEngine.thisGame.CurrentLevel.PhysicsObjectsList.Add(bullet);
                                    bullet.ParticleSystemsList[0].RunOnce = false;
                                    bullet.ParticleSystemsList[0].UpdateByGraphicsEngine = false;
                                    bullet.ParticleSystemsList[1].RunOnce = false;
                                    bullet.ParticleSystemsList[1].UpdateByGraphicsEngine = false;

                                    ParticleSystemsList[0].ResetSystem();
                                    ParticleSystemsList[0].RunOnce = true;
                                    // The burst starts 40 units along the aim, the same point
                                    // where the bullet appears.
                                    ParticleSystemsList[0].Settings.EmitPosition = turretMarked + turretOrientation * 40;
                                    // Setting EmitPerSecond to Capacity lets the whole burst go
                                    // out at once.
                                    ParticleSystemsList[0].Settings.EmitPerSecond = ParticleSystemsList[0].Settings.Capacity;
                                    ParticleSystemsList[0].Settings.EmitRange = Children[0].BodyCoordinates.LocalY * 10;
                                    ParticleSystemsList[0].Settings.MinimumVelocity = Children[0].BodyCoordinates.LocalX * 30 + BodyCoordinates.AxisZ * 30;
                                    ParticleSystemsList[0].Settings.MaximumVelocity = Children[0].BodyCoordinates.LocalX * -30 + BodyCoordinates.AxisZ * -30;
                                }
                                bullet.bulletAliveTime = bulletAliveTime;
                                bullet.Position = turretMarked + turretOrientation * 40;
                                // The world matrix and collision data are updated at the new
                                // position before the rigid body is reset.
                                bullet.UpdateWorldMatrix(ref Utility.IdMatrix, ref Utility.IdMatrix);
                                bullet.TransformCollisionDataToWorld();
                                bullet.TransformCollisionDataToWorld();
                                bullet.RigidBody.Reset(ref bullet.position, ref direction, ref speedAux);
                                PlaySoundRelativeToPlayer("enemy_turret");
                                // Only one bullet is launched per shot.
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                // While the player is dead the cooldown is held full, so there is no instant shot
                // on respawn.
                elapsedTime = fireRate;
            }

            base.UpdateAI(dt);
        }
        public override void ResetForNextLevel()
        {
            // The emitter, the cooldown and every pooled bullet are reset before the base reset.
            this.ParticleSystemsList[0].ResetSystem();
            elapsedTime = fireRate;
            for (int counter = 0; counter < bullets.Length; counter++)
            {
                bullets[counter].ResetForNextLevel();
            }
            base.ResetForNextLevel();
        }
    }
}
