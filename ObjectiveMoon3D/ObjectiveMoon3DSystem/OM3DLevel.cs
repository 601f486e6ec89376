/*
 * This class represents an ObjectiveMoon3D game Level
 * 
 * Input Handling:
 *  ObjectiveMoon3D games only need to provide specific input handling for game's specific actions, such as: main character actions (escape from spaceship)
 */
using System.Collections.Generic;
using IxveRix;
using IxveRix.GameSystem;
using IxveRix.GameHelpers;
using GameEngine3D.ObjectiveMoon3DSystem.Characters;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GameEngine3D.ObjectiveMoon3DSystem
{
    /// <summary>
    /// Holds the level map as an array of areas addressed by integer index, and ties per-frame
    /// visibility, update, collision and drawing to those indexes. Every object keeps a
    /// potentialAreas array of area indexes in which -1 marks an empty slot. Two objects may
    /// collide only when they share an index. Entries in ObjectsList other than the one named
    /// "ShipSoul" are cast to AreaEnemy, and entries in PhysicsObjectsList other than the main
    /// character and "ShipSoul" are cast to OM3DPhysicsObject, so any other type there throws
    /// InvalidCastException.
    /// </summary>
    public class OM3DLevel : Level
    {
        //map with visible and invisible areas separetely stored in arrays
        public Area[] areas;
        //the map's current area where the main character position resides
        public GameObject currentArea;
        //areas who can be viewable
        public List<int> potentialViewableAreas;
        /// <summary>
        /// potentialViewableAreas is rebuilt by GetPotentialVisibleAreas on each UpdateMap and then
        /// drives area updates, AI, drawing, culling and particle collision. VisibleAreas is filled
        /// only by GetVisibleAreas.
        /// </summary>
        public List<int> VisibleAreas;

        //The main character (only one I have refer to it in levels, if you want to make levels receive the characters you like
        //you can define a character list)
        public MainCharacter mainCharacter;

        //defines the required time for the level to complete
        public float StartingTime;

        /// <summary>
        /// The delegates and index go straight to the base Level. Both index lists start with a
        /// capacity of 4 and grow as needed. areas and mainCharacter stay null here and must be
        /// assigned before UpdateMap, input handling, collision or drawing run, because those
        /// methods dereference them without checks.
        /// </summary>
        public OM3DLevel(initLevelMethodDelegate initLevel, initLevelMethodDelegate resetLevel, int levelIndex)
            : base(initLevel, resetLevel, levelIndex)
        {
            //initialize visible and potential areas lists
            potentialViewableAreas = new List<int>(4);
            VisibleAreas = new List<int>(4);
        }

        /// <summary>
        /// Releases this level's own references before base.Dispose, so base cleanup runs last. The
        /// level cannot be used afterwards: potentialViewableAreas becomes null, and any later
        /// UpdateMap or Draw call would throw.
        /// </summary>
        public override void Dispose()
        {
            //dispose these things first
            potentialViewableAreas.Clear();
            potentialViewableAreas = null;
            currentArea = null;
            mainCharacter = null;

            // areas can still be null if the level was never loaded. Every entry that is present
            // must be non-null, because each one is disposed without a check.
            if (areas != null)
            {
                //dispose each one of the areas inside of the array
                for (int i = 0; i < areas.Length; i++)
                {
                    areas[i].Dispose();
                    areas[i] = null;
                }
                areas = null;
            }

            //free level's memory
            base.Dispose();
        }

        /// <summary>
        /// Runs the base input handling first, then the game-over actions: the vibration countdown
        /// and respawn or restart. The keyboard Enter path is checked only when the gamepad for
        /// GameEngine.PlayerIndex is not connected, so a connected pad turns off the keyboard for
        /// these actions.
        /// </summary>
        public override void BehaveToInput()
        {
            base.BehaveToInput();
            #region Game Specific Actions
            if (GameEngine.InputEngine.ButtonHandler.GamePads[(int)GameEngine.PlayerIndex].IsConnected)
            {
                //logic to vibrate controller when game is over
                if (mainCharacter.Health <= 0)
                {
                    // The countdown runs only while the character is dead. Example with
                    // vibrateTime 0.05 and ElapsedTime 0.016: it goes 0.034, 0.018, 0.002, then
                    // -0.014 on the fourth frame.
                    if (mainCharacter.vibrateTime > 0.0f)
                    {
                        mainCharacter.vibrateTime -= Utility.ElapsedTime;
                    }

                    // This is a separate if rather than an else, so the frame that pushes the
                    // value below zero also clamps it to 0 and stops both motors at once.
                    if (mainCharacter.vibrateTime < 0.0f)
                    {
                        mainCharacter.vibrateTime = 0.0f;
                        GamePad.SetVibration(GameEngine.PlayerIndex, 0.0f, 0.0f);
                    }
                }
                //if user presses A on controller and ship is DEAD (exploded, out of play) he can chose to reset with the amount of time he had remaining
                //otherwise play from the beginning
                if (GameEngine.InputEngine.ButtonHandler.WasButtonPressed((int)GameEngine.PlayerIndex, Buttons.A) && mainCharacter.Health <= 0 && !PhysicsObjectsList.Contains(mainCharacter))
                {
                    // This is reached only when A was pressed, Health is 0 or less and the ship is
                    // no longer in PhysicsObjectsList. A positive timer value leads to ResetShip.
                    // A value of zero or less restarts the whole level.
                    if (GameEngine.GameTimer.CurrentTime > 0.0f)
                    {
                        mainCharacter.ResetShip();
                    }
                    else
                    {
                        //return the level to its initial state
                        GameEngine.thisGame.RestartLevel();
                    }
                }
            }
            //same logic for keyboard controls, enter key performs the action
            else if (GameEngine.InputEngine.KeyboardState.WasKeyPressed(Keys.Enter) && mainCharacter.Health <= 0 && !PhysicsObjectsList.Contains(mainCharacter))
            {
                // Same decision as the gamepad branch: a positive timer value respawns the ship,
                // and any other value restarts the level.
                if (GameEngine.GameTimer.CurrentTime > 0.0f)
                {
                    mainCharacter.ResetShip();
                }
                else
                {
                    //return the level to its initial state
                    GameEngine.thisGame.RestartLevel();
                }
            }
            #endregion
        }

        /// <summary>
        /// The order matters. Visibility is computed first because the area updates that follow use
        /// the fresh potentialViewableAreas list. Next every object refreshes its potentialAreas.
        /// The particle pass comes last because it reads those potentialAreas.
        /// </summary>
        protected override void UpdateMap()
        {
            //update map's elements
            #region Map and Areas Update
            GetPotentialVisibleAreas();
            //update visible areas
            for (int i = 0; i < potentialViewableAreas.Count; i++)
            {
                // Only areas inside the camera frustum are updated, so off-screen areas stay
                // frozen until they come back into view.
                areas[potentialViewableAreas[i]].Update();
            }
            #endregion
            //update main character
            mainCharacter.UpdatePotentialAreas(ref areas, ref potentialViewableAreas);
            
            //update other PhysicsObjects
            for (int i = 0; i < PhysicsObjectsList.Count; i++)
            {
                //MainCharacter was updated above
                if (!(PhysicsObjectsList[i] is MainCharacter))
                {
                    ((OM3DPhysicsObject)PhysicsObjectsList[i]).UpdatePotentialAreas(ref areas);
                }
            }

            //update objects before collision
            for (int i = 0; i < ObjectsList.Count; i++)
            {
                //ShipSoul has no effect here also
                if (!string.Equals(ObjectsList[i].Name, "ShipSoul"))
                {
                    ((AreaEnemy)ObjectsList[i]).UpdatePotentialAreas(ref areas);
                }
            }

            // Must stay after every UpdatePotentialAreas call above, because it matches objects to
            // areas through the potentialAreas values refreshed this frame.
            UpdateObjectsAccordingToPotentialVisibleAreas();
        }

        /// <summary>
        /// AI runs only for the areas that the latest UpdateMap placed in potentialViewableAreas,
        /// and dt is passed unchanged to each of them.
        /// </summary>
        protected override void UpdateMapAI(float dt)
        {
            for (int i = 0; i < potentialViewableAreas.Count; i++)
            {
                areas[potentialViewableAreas[i]].UpdateAI(dt);
            }
        }   

        /// <summary>
        /// Resets every area, visible or not. Each entry of ObjectsList gets ResetForNextLevel and
        /// then Reset, in that order. PhysicsObjectsList is not touched here.
        /// </summary>
        public override void ResetForNextLevel()
        {
            for (int i = 0; i < areas.Length; i++)
            {
                areas[i].ResetForNextLevel();
            }

            for (int i = 0; i < ObjectsList.Count; i++)
            {
                ObjectsList[i].ResetForNextLevel();
                ObjectsList[i].Reset();
            }
        }

        /// <summary>
        /// Chooses the branch by type. AreaEnemy is tested first. Then come the other physics
        /// objects, excluding the main character and "ShipSoul". The last branch is reached only by
        /// the main character or "ShipSoul". In each non-empty area slot the object collides with
        /// the area geometry, and the area checks its enemies against the object.
        /// </summary>
        protected override void CollideWithMap(GameObject gameObject)
        {
            #region Collide With Map
            if (gameObject is AreaEnemy)
            {
                AreaEnemy e = (AreaEnemy)gameObject;
                for (int k = 0; k < e.potentialAreas.Length; k++)
                {
                    // Slots holding -1 are skipped, so an object that lies in no area gets no map
                    // collision at all.
                    if (e.potentialAreas[k] != -1)
                    {
                        e.CollisionWith(areas[e.potentialAreas[k]], true);
                        areas[e.potentialAreas[k]].CheckCollisionWithEnemies(e);
                    }
                }
            }
            else if (!(gameObject is MainCharacter) && !(string.Equals(gameObject.Name, "ShipSoul")))
            {
                // Anything reaching this branch must be an OM3DPhysicsObject, or the cast throws.
                OM3DPhysicsObject e = (OM3DPhysicsObject)gameObject;
                for (int k = 0; k < e.potentialAreas.Length; k++)
                {
                    if (e.potentialAreas[k] != -1)
                    {
                        e.CollisionWith(areas[e.potentialAreas[k]], true);
                        areas[e.potentialAreas[k]].CheckCollisionWithEnemies(e);
                    }
                }
            }
            else
            {
                //this check may not be needed because the ship does not collide with the map
                //this is just here in case the physics of ship would have to be changed in the future
                if (gameObject.Name != "ShipSoul")
                {
                    // Works on the mainCharacter field rather than the argument. With
                    // potentialAreas {3, -1}, only area 3 is used: geometry, items and enemies.
                    // The main character is the only object here whose items are also checked.
                    for (int k = 0; k < mainCharacter.potentialAreas.Length; k++)
                    {
                        if (mainCharacter.potentialAreas[k] != -1)
                        {
                            mainCharacter.CollisionWith(areas[mainCharacter.potentialAreas[k]], true);
                            areas[mainCharacter.potentialAreas[k]].CheckCollisionWithItems(mainCharacter);
                            areas[mainCharacter.potentialAreas[k]].CheckCollisionWithEnemies(mainCharacter);
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Runs in this order: the main character against the map, physics objects and enemies,
        /// only while it is alive; then each other physics object against the map, the later
        /// physics objects and all enemies; then each enemy against the map and the later enemies;
        /// last, the explosion check. A pair collides when a non-empty slot of A equals slot 0 or
        /// slot 1 of B.
        /// </summary>
        protected override void CheckCollisionBetweenAllObjects()
        {
            OM3DPhysicsObject tempObjectA, tempObjectB;
            AreaEnemy tempEnemyA, tempEnemyB;

            #region Check Collision with main character
            // A dead ship skips all of its collision tests, including the map.
            if (mainCharacter.Health > 0)
            {
                CollideWithMap(mainCharacter);

                for (int j = 0; j < PhysicsObjectsList.Count; j++)
                {
                    if (!(PhysicsObjectsList[j] is MainCharacter))
                    {
                        tempObjectB = (OM3DPhysicsObject)PhysicsObjectsList[j];
                        if (tempObjectB.CollisionData != null)
                        {
                            for (int k = 0; k < mainCharacter.potentialAreas.Length; k++)
                            {
                                if (mainCharacter.potentialAreas[k] != -1)
                                {
                                    // The -1 test above keeps two objects with empty slots from
                                    // matching on -1. Example: the main character has {2, 5} and
                                    // the object has {5, -1}. Slot 2 matches nothing, slot 5
                                    // matches, and they collide once. The break leaves only the
                                    // slot loop, so a pair sharing two areas still collides only
                                    // once, and the scan goes on with the next object.
                                    if (mainCharacter.potentialAreas[k] == tempObjectB.potentialAreas[0]
                                        || mainCharacter.potentialAreas[k] == tempObjectB.potentialAreas[1])
                                    {
                                        mainCharacter.CollisionWith(tempObjectB);
                                        //do not let pass to the next object if collision occurred, firsts objects should have priority
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // Enemies are tested with CollisionWith(enemy, true), unlike the physics objects
                // above, which use the overload without the flag.
                for (int j = 0; j < ObjectsList.Count; j++)
                {
                    if (!string.Equals(ObjectsList[j].Name, "ShipSoul"))
                    {
                        tempEnemyB = (AreaEnemy)ObjectsList[j];
                        if (tempEnemyB.CollisionData != null)
                        {
                            for (int k = 0; k < mainCharacter.potentialAreas.Length; k++)
                            {
                                if (mainCharacter.potentialAreas[k] != -1)
                                {
                                    if (mainCharacter.potentialAreas[k] == tempEnemyB.potentialAreas[0]
                                        || mainCharacter.potentialAreas[k] == tempEnemyB.potentialAreas[1])
                                    {
                                        //give priority for attacking enemies (better playability)
                                        mainCharacter.CollisionWith(tempEnemyB, true);
                                        //do not let pass to the next object if collision occurred, firsts objects should have priority
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            #endregion

            //Collide all the rest, map, items and enemies with all the rest other than basic items
            #region Coolide other objects
            //check all other entities with themselves
            for (int i = 0; i < PhysicsObjectsList.Count; i++)
            {
                // The main character is excluded because the block above already handled it.
                // "ShipSoul" is excluded here and in every other collision pass.
                if (!(PhysicsObjectsList[i] is MainCharacter) && !(PhysicsObjectsList[i].Name == "ShipSoul"))
                {
                    tempObjectA = (OM3DPhysicsObject)PhysicsObjectsList[i];
                    if (tempObjectA.CollisionData != null)
                    {
                        CollideWithMap(tempObjectA);

                        // Starting at i + 1 tests each unordered pair once and never pairs an
                        // object with itself. Only A's CollisionWith is called for the pair.
                        for (int j = i + 1; j < PhysicsObjectsList.Count; j++)
                        {
                            if (!(PhysicsObjectsList[j] is MainCharacter) && !(string.Equals(PhysicsObjectsList[j].Name, "ShipSoul")))
                            {
                                tempObjectB = (OM3DPhysicsObject)PhysicsObjectsList[j];
                                if (tempObjectB.CollisionData != null)
                                {
                                    for (int k = 0; k < tempObjectA.potentialAreas.Length; k++)
                                    {
                                        if (tempObjectA.potentialAreas[k] != -1)
                                        {
                                            if (tempObjectA.potentialAreas[k] == tempObjectB.potentialAreas[0]
                                                || tempObjectA.potentialAreas[k] == tempObjectB.potentialAreas[1])
                                            {
                                                tempObjectA.CollisionWith(tempObjectB);
                                                //do not let pass to the next object if collision occurred, firsts objects should have priority
                                                break;
                                            }
                                        }
                                    }
                                    
                                }
                            }
                            
                        }

                        // Physics objects and enemies live in different lists, so every enemy is
                        // checked against each physics object with no pair halving.
                        for (int j = 0; j < ObjectsList.Count; j++)
                        {
                            if (!string.Equals(ObjectsList[j].Name, "ShipSoul"))
                            {
                                tempEnemyB = (AreaEnemy)ObjectsList[j];
                                if (tempEnemyB.CollisionData != null)
                                {
                                    for (int k = 0; k < tempObjectA.potentialAreas.Length; k++)
                                    {
                                        if (tempObjectA.potentialAreas[k] != -1)
                                        {
                                            if (tempObjectA.potentialAreas[k] == tempEnemyB.potentialAreas[0]
                                                || tempObjectA.potentialAreas[k] == tempEnemyB.potentialAreas[1])
                                            {
                                                //give priority for enemies attack (better playability)
                                                tempObjectA.CollisionWith(tempEnemyB, true);
                                                //do not let pass to the next object if collision occurred, firsts objects should have priority
                                                break;
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }

            // Enemy against enemy. CollideWithMap sends each enemy to its AreaEnemy branch, and j
            // starts at i + 1 again, so each pair is tested once.
            for (int i = 0; i < ObjectsList.Count; i++)
            {
                if (!(ObjectsList[i].Name == "ShipSoul"))
                {
                    tempEnemyA = (AreaEnemy)ObjectsList[i];
                    if (tempEnemyA.CollisionData != null)
                    {
                        CollideWithMap(tempEnemyA);

                        for (int j = i + 1; j < ObjectsList.Count; j++)
                        {
                            if (!string.Equals(ObjectsList[j].Name, "ShipSoul"))
                            {
                                tempEnemyB = (AreaEnemy)ObjectsList[j];
                                if (tempEnemyB.CollisionData != null)
                                {
                                    for (int k = 0; k < tempEnemyA.potentialAreas.Length; k++)
                                    {
                                        if (tempEnemyA.potentialAreas[k] != -1)
                                        {
                                            if (tempEnemyA.potentialAreas[k] == tempEnemyB.potentialAreas[0]
                                                || tempEnemyA.potentialAreas[k] == tempEnemyB.potentialAreas[1])
                                            {
                                                tempEnemyA.CollisionWith(tempEnemyB);
                                                //do not let pass to the next object if collision occurred, firsts objects should have priority
                                                break;
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }
            #endregion

            //logic for ship explosions
            if (mainCharacter.ShipExploded)
            {
                // Runs after every collision pass, so ShipExploded set by any collision earlier
                // this frame is acted on in the same frame.
                mainCharacter.ExplodeShip();
            }
        }

        /// <summary>
        /// Sets the camera's viewport and a single vertex declaration, then draws in this order:
        /// each potential area's elements before the area itself, then all physics objects, then
        /// all other objects. The area set comes from the ActiveCamera frustum test in UpdateMap,
        /// not from the camera passed in. The object lists are drawn whatever their area.
        /// </summary>
        public override void DrawSceneFromCamera(Camera camera)
        {
            //appy the correct viewport
            GameEngine.GraphicsDevice.Viewport = camera.Viewport;
            GameEngine.GraphicsDevice.VertexDeclaration = GameEngine.GraphicsEngine.NormalMappedModelsVertexDeclaration;

            #region Draw Areas
            for (int i = 0; i < potentialViewableAreas.Count; i++)
            {
                areas[potentialViewableAreas[i]].DrawElements(camera);
                areas[potentialViewableAreas[i]].Draw(camera);
            }
            #endregion
            #region Draw PhysicsObjects
            for(int i = 0; i < PhysicsObjectsList.Count; i++)
            {
                PhysicsObjectsList[i].Draw(camera);
            }
            #endregion
            #region Draw Other Game Objects (not physicsObjects)
            for (int i = 0; i < ObjectsList.Count; i++)
            {
                ObjectsList[i].Draw(camera);
            }
            #endregion
        }
        /// <summary>
        /// Same drawing order as the camera-only overload, but it uses GameEngine.DefaultViewport
        /// instead of the camera's viewport and passes the effect type on to every draw call.
        /// </summary>
        public override void DrawSceneFromCamera(IxveRix.Graphics.Shaders.ModelEffect.ModelEffectType effectType, Camera camera)
        {
            //appy the correct viewport
            GameEngine.GraphicsDevice.Viewport = GameEngine.DefaultViewport;
            GameEngine.GraphicsDevice.VertexDeclaration = GameEngine.GraphicsEngine.NormalMappedModelsVertexDeclaration;

            #region Draw Areas
            for (int i = 0; i < potentialViewableAreas.Count; i++)
            {
                areas[potentialViewableAreas[i]].DrawElements(effectType, camera);
                areas[potentialViewableAreas[i]].Draw(effectType, camera);
            }
            #endregion

            #region Draw PhysicsObjects
            for (int i = 0; i < PhysicsObjectsList.Count; i++)
            {
                PhysicsObjectsList[i].Draw(effectType, camera);
            }
            #endregion
            #region Draw Other Game Objects (not physicsObjects)
            for (int i = 0; i < ObjectsList.Count; i++)
            {
                ObjectsList[i].Draw(effectType, camera);
            }
            #endregion
        }

        /// <summary>
        /// Builds a new frustum each call from the product of ViewMatrix and BoundingFrustumProj,
        /// then adds the index of every area whose BBox intersects it. The ref/out Intersects
        /// overload passes the BoundingBox struct without copying it.
        /// </summary>
        protected virtual void GetVisibleAreas()
        {
            VisibleAreas.Clear();
            Matrix invViewProj = Matrix.Multiply(ActiveCamera.ViewMatrix, ActiveCamera.BoundingFrustumProj);

            Microsoft.Xna.Framework.BoundingFrustum bb = new BoundingFrustum(invViewProj);

            for (int i = 0; i < areas.Length; i++)
            {
                bool value;
                bb.Intersects(ref areas[i].BBox, out value);
                if (value)
                {
                    VisibleAreas.Add(i);
                }
            }
        }

        /// <summary>
        /// Tests every area against the active camera's existing frustum. IsVisible works as last
        /// frame's state, so UpdateElementsAccordingToVisibility runs only on a change. Example:
        /// area 4 enters the view, its flag goes from false to true, and the update runs once. It
        /// does not run again while the area stays in view. It runs once more when the area leaves.
        /// </summary>
        protected virtual void GetPotentialVisibleAreas()
        {
            potentialViewableAreas.Clear();
            //get all areas within the camera's bounding frustum and put inside of the visible areas list
            for (int i = 0; i < areas.Length; i++)
            {
                bool intersects;
                ActiveCamera.BoundingFrustum.Intersects(ref areas[i].BBox, out intersects);
                if (intersects)
                {
                    potentialViewableAreas.Add(i);
                    //update elements only when state changes
                    if (!areas[i].IsVisible)
                    {
                        areas[i].IsVisible = true;
                        areas[i].UpdateElementsAccordingToVisibility();
                    }
                }
                else
                {
                    if (areas[i].IsVisible)
                    {
                        areas[i].IsVisible = false;
                        areas[i].UpdateElementsAccordingToVisibility();
                    }
                }

            }
        }

        /// <summary>
        /// Refills the collision list of each particle system in a potential area that has
        /// checkForCollision set and a non-null CollisionObjects. The list gets the area's own
        /// CollisionData, then the main character if it is alive and in that area, then every other
        /// physics object that lists the area. Enemies in ObjectsList are never added.
        /// </summary>
        protected virtual void UpdateObjectsAccordingToPotentialVisibleAreas()
        {
            //set all particles to check for collision against the main character
            for (int i = 0; i < potentialViewableAreas.Count; i++)
            {
                if (areas[potentialViewableAreas[i]].ParticleSystemsList != null)
                {
                    for (int j = 0; j < areas[potentialViewableAreas[i]].ParticleSystemsList.Count; j++)
                    {
                        if (areas[potentialViewableAreas[i]].ParticleSystemsList[j].checkForCollision
                            && areas[potentialViewableAreas[i]].ParticleSystemsList[j].CollisionObjects != null)
                        {
                            //populate the particleSystem's collisionObjects with objects within its area
                            areas[potentialViewableAreas[i]].ParticleSystemsList[j].CollisionObjects.Clear();
                            // The list is cleared first so entries from earlier frames do not pile
                            // up. The area's own geometry always goes in first.
                            areas[potentialViewableAreas[i]].ParticleSystemsList[j].CollisionObjects.Add(areas[potentialViewableAreas[i]].CollisionData);

                            //addd ship to potential collision objects
                            if (mainCharacter.Health > 0)
                            {
                                for (int k = 0; k < mainCharacter.potentialAreas.Length; k++)
                                {
                                    // Example: area 7 and main character slots {7, 7}. The first
                                    // slot matches and the break stops the loop, so the ship is
                                    // added once, not twice.
                                    if (mainCharacter.potentialAreas[k] != -1 && potentialViewableAreas[i] == mainCharacter.potentialAreas[k])
                                    {
                                        areas[potentialViewableAreas[i]].ParticleSystemsList[j].CollisionObjects.Add(mainCharacter.CollisionData);
                                        break;
                                    }
                                }
                            }
                            //add all items inside of the area
                            OM3DPhysicsObject tempObject = null;
                            for (int k = 0; k < PhysicsObjectsList.Count; k++)
                            {
                                if (!(PhysicsObjectsList[k] is MainCharacter) && !(PhysicsObjectsList[k].Name == "ShipSoul"))
                                {
                                    tempObject = (OM3DPhysicsObject)PhysicsObjectsList[k];
                                    for (int r = 0; r < tempObject.potentialAreas.Length; r++)
                                    {
                                        if (tempObject.potentialAreas[r] != -1 && potentialViewableAreas[i] == tempObject.potentialAreas[r])
                                        {
                                            areas[potentialViewableAreas[i]].ParticleSystemsList[j].CollisionObjects.Add(tempObject.CollisionData);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only adds to GameEngine.VisibleObjects and never resets it. Physics objects and other
        /// objects are tested wherever they are, while area items and enemies are tested only
        /// inside potential viewable areas.
        /// </summary>
        public override void PerformCameraCulling(Camera camera)
        {
            //perform culling for PhysicsObjectsList
            for (int i = 0; i < PhysicsObjectsList.Count; i++)
            {
                if (camera.BoundingFrustumBBoxIntersection(PhysicsObjectsList[i]))
                {
                    GameEngine.VisibleObjects++;
                }
            }

            //perform culling for ObjectsList
            for (int i = 0; i < ObjectsList.Count; i++)
            {
                if (camera.BoundingFrustumBBoxIntersection(ObjectsList[i]))
                {
                    GameEngine.VisibleObjects++;
                }
            }

            //perform culling for Items and Enemies within potential areas for viewing
            Area tempArea;
            for (int i = 0; i < potentialViewableAreas.Count; i++)
            {
                tempArea = areas[potentialViewableAreas[i]];
                // Items and Enemies may be null for areas that have none, so each array is checked
                // before its loop.
                if (tempArea.Items != null)
                {
                    for (int j = 0; j < tempArea.Items.Length; j++)
                    {
                        if (camera.BoundingFrustumBBoxIntersection(tempArea.Items[j]))
                        {
                            GameEngine.VisibleObjects++;
                        }
                    }
                }
                if (tempArea.Enemies != null)
                {
                    for (int j = 0; j < tempArea.Enemies.Length; j++)
                    {
                        if (camera.BoundingFrustumBBoxIntersection(tempArea.Enemies[j]))
                        {
                            GameEngine.VisibleObjects++;
                        }
                    }
                }
            }
        }
    }
}
