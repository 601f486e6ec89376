/*
 * Extends the engine's PhysicsObject in three ways. It plays an impact sound when it hits
 * something fast, and it handles collisions against AreaEnemy objects and their AreaEnemy children
 * itself. It also tracks potential areas the same way AreaEnemy does, recording up to two
 * overlapping level areas and handing their collision data to its collision-checking particle
 * systems. Distance-scaled sounds go through PlaySoundRelativeToPlayer, which both the collision
 * response and subclasses such as FireworkEnemy use.
 */
using System.Collections.Generic;
using IxveRix.Physics;
using IxveRix;
using Microsoft.Xna.Framework;
using IxveRix.GameSystem;
using IxveRix.GameHelpers;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters
{
    public class OM3DPhysicsObject : PhysicsObject
    {
        /// <summary>
        /// Area indices, where -1 means empty; UpdatePotentialAreas fills at most two of them.
        /// </summary>
        public int[] potentialAreas;

        public OM3DPhysicsObject(string name, int loaderIndex, int modelIndex,
             Vector3 position, Vector3 rotation, Vector3 scales, Vector3 scalesParent,
             Vector3 initialVelocity, Vector3 initialAngularVelocity,
             RigidBodyShape bodyShape,  
             bool hasCollisionData, bool addSparksPS)
            : base(name, loaderIndex, modelIndex, position, rotation, scales, scalesParent, initialVelocity, initialAngularVelocity, bodyShape, hasCollisionData, addSparksPS)
         {
             potentialAreas = new int[] { -1, -1, -1 };
         }

        /// <summary>
        /// Adds nothing to the base update.
        /// </summary>
        public override void Update()
        {
            base.Update();
        }

        /// <summary>
        /// At this point, we already know the object collided
        /// </summary>
        protected override void CollisionResponse(List<Vector3> interPtList, List<Vector3> normal1List, ref Vector3 averageNormal)
        {
            // Impact speed comes from VelocityPrev, and a sound plays only above 50; a velocity of
            // (30, 40, 0) has length 50 and stays silent.
            float speedVelocity = this.RigidBody.VelocityPrev.Length();
            if (speedVelocity > 50)
            {
                // ShipSpeed is set before the distance check, so it is updated even when the
                // object is too far away for the sound to play.
                GameEngine.SoundEngine.SetGlobalVariable("ShipSpeed", speedVelocity);
                PlaySoundRelativeToPlayer("physicalobject_hit");
            }
            // The base response always runs, whether or not a sound played.
            base.CollisionResponse(interPtList, normal1List, ref averageNormal);
        }

        public void UpdatePotentialAreas(ref Area[] areas)
        {
            // All slots are reset first; at most two overlapping areas are recorded, and the third
            // slot stays -1.
            potentialAreas[0] = potentialAreas[1] = potentialAreas[2] = -1;
            int counter = 0;
            int potentialAreasCounter = 0;
            for (; counter < areas.Length; counter++)
            {
                // Areas without collision data are skipped; the others are kept when their
                // bounding sphere intersects this object's.
                if (areas[counter].CollisionData != null && MathGeometry.SphereToSphereIntersection(
                    ref CollisionData.BoundingSphere.Center, CollisionData.BoundingSphere.Radius, ref areas[counter].CollisionData.BoundingSphere.Center, areas[counter].CollisionData.BoundingSphere.Radius))
                {
                    potentialAreas[potentialAreasCounter++] = counter;
                    if (potentialAreasCounter >= 2)
                        break;
                }
            }
            int counter2, counter3;

            if (ParticleSystemsList != null)
            {
                for (counter2 = 0; counter2 < ParticleSystemsList.Count; counter2++)
                {
                    // Each collision-checking particle system has its list cleared and refilled
                    // with the recorded areas' collision data, so its particles only test against
                    // those areas.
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

        /// <summary>
        /// Specialized implementation
        /// </summary>
        /// <param name="gameObject"></param>
        /// <param name="onlyUpdateCaller"></param>
        /// <returns></returns>
        public override bool CollisionWith(IxveRix.GameObject gameObject, bool onlyUpdateCaller)
        {
            // AreaEnemy targets are handled entirely here and never reach the base test, so the
            // result reflects only the enemy and its children.
            if (gameObject is AreaEnemy)
            {
                AreaEnemy areaEnemy = (AreaEnemy)gameObject;
                AreaEnemy areaEnemy2 = null;
                bool collided = false;
                // The parent enemy is tested regardless of Active, but it is skipped when it has
                // no collision data or uses ghost collision.
                if (areaEnemy.CollisionData != null && !areaEnemy.GhostCollision && CollisionCheckAndResponse(areaEnemy.CollisionData))
                {
                    collided = true;
                    areaEnemy.BehaveToCollision();
                }
                //Look into the children
                if (areaEnemy.Children != null)
                {
                    // Only direct children that are AreaEnemy are checked, and unlike the parent
                    // they must be Active.
                    for (int counter = 0; counter < areaEnemy.Children.Length; counter++)
                    {
                        if (areaEnemy.Children[counter] is AreaEnemy)
                        {
                            areaEnemy2 = (AreaEnemy)areaEnemy.Children[counter];
                            if(areaEnemy2.Active && areaEnemy2.CollisionData != null && !areaEnemy2.GhostCollision && CollisionCheckAndResponse(areaEnemy2.CollisionData))
                            {
                                // Each child that is hit calls its own BehaveToCollision, and the
                                // loop keeps going, so several children can react in one call.
                                collided = true;
                                areaEnemy2.BehaveToCollision();

                            }
                        }
                    }
                }
                return collided;
            }
            // Any other object falls back to the engine's own collision test.
            if (base.CollisionWith(gameObject, onlyUpdateCaller))
                return true;

            return false;
        }
        /// <summary>
        /// Plays a sound relative to the distance of the player
        /// </summary>
        /// <param name="soundName"></param>
        protected void PlaySoundRelativeToPlayer(string soundName)
        {
            float distance;
            Vector3 playerPosition = new Vector3();
            // Camera Z is left at 0, so the distance is measured to (camX, camY, 0).
            playerPosition.X = GameEngine.thisGame.CurrentLevel.ActiveCamera.position.X;
            playerPosition.Y = GameEngine.thisGame.CurrentLevel.ActiveCamera.position.Y;
            Vector3.Distance(ref position, ref playerPosition, out distance);

            // Within 800 units the sound variable gets distance/8, so 400 units gives 50; farther
            // away nothing plays.
            if (distance < 800)
            {
                GameEngine.SoundEngine.SetGlobalVariable("DistanceToShip", distance / 8);
                GameEngine.SoundEngine.Play(soundName);
            }
        }
    }
}
