/*
 * Launches a pool of rocks from a fixed point while the player stands within a distance band
 * around it. The constructor stores the random ranges and builds all totalRockCount RockEnemy
 * objects up front. UpdateAI runs a cooldown down each step and, once it has run out, takes the
 * first rock whose rocketAliveTime is zero. It gives that rock a random life, size, push and spin
 * and resets its rigid body at this enemy's position. On its first launch a rock joins both the
 * engine's and the current level's physics lists, and Dispose takes every rock out of both lists
 * again.
 */
using Microsoft.Xna.Framework;
using IxveRix.GameHelpers;
using IxveRix.GameSystem;
using IxveRix.Graphics;
using IxveRix.Graphics.ParticleSystem;
using IxveRix.Physics;


namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies
{
    class FallingRocksEnemy : AreaEnemy
    {
        public FallingRocksEnemy(Vector3 position, Vector3 rotation, Vector3 scales, int totalRockCount, float fireRate,
        float minDistanceToPlayer, float maxDistanceToPlayer, float rocksMinAliveTime, float rocksMaxAliveTime, Vector3 rockMinVelocity, 
        Vector3 rockMaxVelocity, float rockMinRotateSpeed, float rockMaxRotateSpeed, float rockMinSize, float rockMaxSize)
            : base("Falling Rocks Enemy", 26, 15, position, rotation, scales, Vector3.One, false)
        {
            this.totalRockCount = totalRockCount;
            this.minDistanceToPlayer = minDistanceToPlayer;
            this.maxDistanceToPlayer = maxDistanceToPlayer;
            this.fireRate = fireRate;
            this.elapsedTime = 0.0f;

            this.rockMinAliveTime = rocksMinAliveTime;
            this.rockMaxAliveTime = rocksMaxAliveTime;
            this.rockMinVelocity = rockMinVelocity;
            this.rockMaxVelocity = rockMaxVelocity;
            this.rockMinRotateSpeed = rockMinRotateSpeed;
            this.rockMaxRotateSpeed = rockMaxRotateSpeed;
            this.rockMinSize = rockMinSize;
            this.rockMaxSize = rockMaxSize;

            // The pool size is fixed here, so no more than totalRockCount rocks can be launched at
            // once; a count of zero leaves an empty pool that never fires.
            rocks = new RockEnemy[totalRockCount];

            for (int i = 0; i < rocks.Length; i++)
            {
                // Rocks start at the origin with unit local scale and take this enemy's scales as
                // parent scales; their real position and size are set only when they are launched.
                rocks[i] = new RockEnemy(Vector3.Zero, Vector3.Zero, new Vector3(1,1,1), scales);
            }

            this.AddParticleSystem(new PSRotatingDetectorAtLaunch(false, true, 20, Vector3.Zero));
            ParticleSystemsList[0].RunOnce = true;
        }

        public override void Dispose()
        {
            if (rocks != null)
            {
                for (int i = 0; i < rocks.Length; i++)
                {
                    // After its first launch a rock can be in both physics lists, so it is removed
                    // from each of them before it is disposed.
                    GameEngine.PhysicsEngine.PhysicsObjectsList.Remove(rocks[i]);
                    GameEngine.thisGame.CurrentLevel.PhysicsObjectsList.Remove(rocks[i]);
                    rocks[i].Dispose(); rocks[i] = null;
                }
                rocks = null;
            }
            base.Dispose();
        }

        public override void UpdateAI(float dt)
        {
            ObjectiveMoon3D game = (ObjectiveMoon3D)GameEngine.thisGame;
            MainCharacter player = game.mainCharacter;

            float dist; Vector3.Distance(ref player.position, ref position, out dist);

            if (player.Health > 0)
            {
                // The cooldown only counts down while it is positive, so it stops at or just below
                // zero instead of drifting further negative.
                if (elapsedTime > 0.0f)
                {
                    elapsedTime -= dt;
                }

                // Both bounds are exclusive: with a minimum of 5 and a maximum of 40, a player at
                // distance 5 or 40 triggers nothing.
                if (dist > minDistanceToPlayer && dist < maxDistanceToPlayer)
                {
                    if (elapsedTime <= 0.0f)
                    {
                        // One spin value, around Z only, is drawn per firing and given to the
                        // chosen rock's rigid body.
                        Vector3 rotation = new Vector3(0, 0, Utility.GetRandomFloat(rockMinRotateSpeed, rockMaxRotateSpeed));

                        for (int i = 0; i < rocks.Length; i++)
                        {
                            RockEnemy rock = rocks[i];

                            // A rocketAliveTime of exactly zero marks a rock as free, and the
                            // first such rock in array order is used.
                            if (rock.rocketAliveTime == 0.0f)
                            {
                                // On a rock's first launch it is registered for physics, both of
                                // its particle systems are switched on, and the cooldown restarts
                                // at fireRate.
                                if (rock.added == false)
                                {
                                    rock.added = true;
                                    elapsedTime = fireRate;
                                    GameEngine.PhysicsEngine.PhysicsObjectsList.Add(rock);
                                    GameEngine.thisGame.CurrentLevel.PhysicsObjectsList.Add(rock);
                                    rock.ParticleSystemsList[0].RunOnce = false;
                                    rock.ParticleSystemsList[0].UpdateByGraphicsEngine = false;
                                    rock.ParticleSystemsList[1].RunOnce = false;
                                    rock.ParticleSystemsList[1].UpdateByGraphicsEngine = false;
                                }

                                rock.rocketAliveTime = Utility.GetRandomFloat(rockMinAliveTime, rockMaxAliveTime);

                                rock.Position = position;

                                // X and Y are drawn separately, so a rock can come out stretched,
                                // while Z keeps its earlier value.
                                rock.scales.X = Utility.GetRandomFloat(rockMinSize, rockMaxSize);
                                rock.scales.Y = Utility.GetRandomFloat(rockMinSize, rockMaxSize);
                                rock.Scales = rock.scales;

                                // The transform is reset and the world matrix and collision data
                                // are rebuilt, so collisions use the new position and size.
                                rock.Reset(ref rock.position, ref rock.Rotation, ref rock.scales);
                                rock.UpdateWorldMatrix(ref Utility.IdMatrix, ref Utility.IdMatrix);
                                rock.TransformCollisionDataToWorld();

                                rock.TransformCollisionDataToWorld();

                                Vector3 forceDir = Vector3.Zero;
                                Utility.GetRandomVector3(ref rockMinVelocity, ref rockMaxVelocity, ref forceDir);
                                rock.RigidBody.Reset(ref rock.position, ref forceDir, ref rotation);
                                // Stopping here means each call launches at most one rock.
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                // While the player has no health the cooldown is cleared, so the next step with a
                // living player in range can fire at once.
                elapsedTime = 0.0f;
            }
            base.UpdateAI(dt);
        }

        public override void ResetForNextLevel()
        {
            ParticleSystemsList[0].ResetSystem();
            elapsedTime = 0.0f;
            for (int i = 0; i < rocks.Length; i++)
            {
                rocks[i].ResetForNextLevel();
            }
            base.ResetForNextLevel();
        }

        private float fireRate;
        private float elapsedTime;
        private int totalRockCount;
        private Vector3 rockMinVelocity, rockMaxVelocity;
        private float rockMinRotateSpeed, rockMaxRotateSpeed;
        private float rockMinAliveTime, rockMaxAliveTime;
        private float rockMinSize, rockMaxSize;
        private float minDistanceToPlayer, maxDistanceToPlayer;

        private RockEnemy[] rocks;
    }
}
