/*
 * Defines a static hazard object that starts Active and reacts to hits through the overridable
 * BehaveToCollision hook, which CollisionUpdate calls whenever collided is set. It plays sounds
 * scaled by their distance from the camera. It also records up to two level areas whose bounding
 * spheres overlap its own, and passes their collision data to its collision-checking particle
 * systems. NeedToUpdatePotentialAreas is only initialised in this class and is never read here.
 */
using IxveRix;
using Microsoft.Xna.Framework;
using IxveRix.Physics;
using IxveRix.Graphics;
using IxveRix.GameSystem;
using IxveRix.GameHelpers;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters
{
    public class AreaEnemy : IxveRix.GameObject
    {
        public bool Active;
        /// <summary>
        /// Indices into the areas array passed to UpdatePotentialAreas, where -1 means an empty
        /// slot; there are three slots, but at most two are ever filled.
        /// </summary>
        public int[] potentialAreas;
        public bool NeedToUpdatePotentialAreas;

        public AreaEnemy(string name, int loaderIndex, int modelIndex,
            Vector3 position, Vector3 rotation, Vector3 scales, Vector3 scalesParent,
            bool hasCollisionData)
            : base(name, loaderIndex, modelIndex, position, rotation, scales, scalesParent, hasCollisionData)
        {
            potentialAreas = new int[] { -1, -1, -1 };
            this.Active = true;
            NeedToUpdatePotentialAreas = false;
        }

        public override void ResetForNextLevel()
        {
            base.ResetForNextLevel();

            // Re-enabled for each level; the particle lines below assume that index 0 exists
            // whenever the list is non-null.
            this.Active = true;
            //Turns off particle systems set to Run=True, and update by the game engine
            if (ParticleSystemsList != null)
            {
                ParticleSystemsList[0].RunOnce = false;
                ParticleSystemsList[0].UpdateByGraphicsEngine = false;
            }
        }

        /// <summary>
        /// Affect a player with speed or time something
        /// This function should be overriden
        /// </summary>
        /// <param name="player"></param>
        public virtual void AffectPlayer(MainCharacter player)
        {
            
        }
        /// <summary>
        /// Hook with no default behaviour. It is called from CollisionUpdate when collided is set,
        /// and by OM3DPhysicsObject.CollisionWith when a physics object hits this enemy or one of
        /// its Active AreaEnemy children.
        /// </summary>
        public virtual void BehaveToCollision()
        {
        }

        /// <summary>
        /// Updates the collision stuff
        /// The physics engine already does currentLevel.collisionEngine.PerformCollisionTest()
        /// </summary>
        /// <param name="dt"></param>
        public override void CollisionUpdate(float dt)
        {
            // The subclass reaction runs before the base collision update.
            if (collided)
            {
                BehaveToCollision();
            }
            base.CollisionUpdate(dt);
        }
        /// <summary>
        /// Plays a sound relative to the distance of the player
        /// </summary>
        /// <param name="soundName"></param>
        protected void PlaySoundRelativeToPlayer(string soundName)
        {
            float distance;
            // Only the camera's X and Y are copied and Z stays 0, so the distance is measured to
            // (camX, camY, 0).
            Vector3 playerPosition = new Vector3();
            playerPosition.X = GameEngine.thisGame.CurrentLevel.ActiveCamera.position.X;
            playerPosition.Y = GameEngine.thisGame.CurrentLevel.ActiveCamera.position.Y;
            Vector3.Distance(ref position, ref playerPosition, out distance);

            // Sounds are skipped beyond 800 units; inside that range the sound variable gets
            // distance/10, so 400 units gives 40.
            if(distance < 800)
            {
                GameEngine.SoundEngine.SetGlobalVariable("DistanceToShip", distance/10);
                GameEngine.SoundEngine.Play(soundName);
            }
        }
        /// <summary>
        /// In this area there's going to be at max 2 potential areas
        /// </summary>
        /// <param name="areas"></param>
        public void UpdatePotentialAreas(ref Area[] areas)
        {
            // All slots are cleared first, so stale indices from an earlier call never survive.
            potentialAreas[0] = potentialAreas[1] = potentialAreas[2] = -1;
            // Without collision data of its own, the slots stay -1 and the particle systems'
            // collision lists are left untouched.
            if (this.CollisionData == null) return;

            int counter = 0;
            int potentialAreasCounter = 0;
            for (; counter < areas.Length; counter++)
            {
                // Sphere-sphere test between this object's bounding sphere and each area's; areas
                // without collision data are skipped.
                if (areas[counter].CollisionData != null && MathGeometry.SphereToSphereIntersection(
                    ref CollisionData.BoundingSphere.Center, CollisionData.BoundingSphere.Radius, ref areas[counter].CollisionData.BoundingSphere.Center, areas[counter].CollisionData.BoundingSphere.Radius))
                {
                    potentialAreas[potentialAreasCounter++] = counter;
                    // Stops after the second hit, so slot 2 stays -1 and later overlapping areas
                    // are ignored; hits at indices 3, 5 and 7 give {3, 5, -1}.
                    if (potentialAreasCounter >= 2)
                        break;
                }
            }
            int counter2, counter3;

            if (ParticleSystemsList != null)
            {
                for (counter2 = 0; counter2 < ParticleSystemsList.Count; counter2++)
                {
                    // Only particle systems that test collisions and already have a collision list
                    // get that list rebuilt from the overlapping areas.
                    if (ParticleSystemsList[counter2].checkForCollision && ParticleSystemsList[counter2].CollisionObjects != null)
                    {
                        ParticleSystemsList[counter2].CollisionObjects.Clear();
                        for (counter3 = 0; counter3 < potentialAreas.Length; counter3++)
                        {
                            if (potentialAreas[counter3] != -1)
                            {
                                ParticleSystemsList[counter2].CollisionObjects.Add(areas[potentialAreas[counter3]].CollisionData);
                            }
                        }
                    }
                }
            }
        }
    }
}
