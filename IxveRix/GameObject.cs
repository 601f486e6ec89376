using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using IxveRix;
using IxveRix.Collision;
using IxveRix.GameHelpers;
using IxveRix.GameSystem;
using IxveRix.Graphics;
using IxveRix.Graphics.ParticleSystem;
using IxveRix.Graphics.Shaders.ModelEffect;

namespace IxveRix
{
    /// <summary>
    /// represents an instance of a model stored a GameModelLoader
    /// can be updated by physics or controls. can be drawn.
    /// </summary>
    public class GameObject
    {
        /// <summary>
        /// the name of the GameObject. not functional.
        /// </summary>
        public string Name;

        /// <summary>
        /// the zero based index to the GameModelLoader
        /// that contains this model.
        /// </summary>
        public int LoaderIndex;

        /// <summary>
        /// a zero based index to the model stored in the
        /// GameModelLoader.
        /// </summary>
        public int ModelIndex;

        /// <summary>
        /// the Axis-Aligned Bounding Box of the model, transformed
        /// to match the position and orientation of the object.
        /// </summary>
        public BoundingBox BBox;

        public bool IsCulled;

        /// <summary>
        /// the Position in world space of the object.
        /// </summary>
        public Vector3 position;

        /// <summary>
        /// Holds the rotation values/angles in each axis of the object.
        /// </summary>
        public Vector3 Rotation;

        /// <summary>
        /// Holds the scale factors in each axis of the model.
        /// </summary>
        public Vector3 scales;

        /// <summary>
        /// Holds the scale factors of the parent, if this object
        /// is part of a composite object.
        /// </summary>
        public Vector3 ScalesParent;

        /// <summary>
        /// The body coordinates of the object, represent the 
        /// orientation of the object in world space.
        /// </summary>
        public BodyCoordinates BodyCoordinates;

        /// <summary>
        /// The translation matrix of the object.
        /// </summary>
        public Matrix TranslationMatrix;

        /// <summary>
        /// The local orientation matrix of the object.
        /// </summary>
        public Matrix LocalOrientationMatrix;

        /// <summary>
        /// The orientation matrix of the object. This is for every
        /// composite object is the OrientationMatrix is concatenated
        /// with the orientation matrices of the parents from the
        /// top level hierarchy to the current level.
        /// </summary>
        public Matrix OrientationMatrix;

        /// <summary>
        /// The scale matrix of the object.
        /// </summary>
        public Matrix ScaleMatrix;

        /// <summary>
        /// The world matrix of the object. This is for every
        /// composite object is the WorldMatrix is concatenated
        /// with the world matrix of the parents from the top
        /// level hierarchy to the current level.
        /// </summary>
        public Matrix WorldMatrix;

        /// <summary>
        /// Array of child objects if any.
        /// </summary>
        public GameObject[] Children;

        /// <summary>
        /// The Collision Data of the object.
        /// </summary>
        public CollisionData CollisionData;

        /// <summary>
        /// True if the object collided with another, false otherwise.
        /// </summary>
        protected bool collided;
        
        /// <summary>
        /// Overall collision adjustment; this vector points from the original position
        /// of the object, to the position where collision is resolved.
        /// </summary>
        protected Vector3 totalAdjustment;

        public bool CastShadows;

        public List<ParticleSystem> ParticleSystemsList;

        public Vector3 InitialPosition;

        public Vector3 InitialRotation;

        public Vector3 InitialScales;

        public bool GhostCollision;

        #region Property Definitions

        /// <summary>
        /// Gets or sets the Position in world space of the object.
        /// 
        /// WHEN SETTING THIS PROPERTY:: USE IT ON EVERY OBJECT AND EVERY CHILD OBJECT ONLY ONCE, FOR EXAMPLE, IF YOU USE
        /// IT ON THE GROUND THEN THE GROUND IS UPDATED ONLY THEN UPDATE THE GROUND *PARTICLE* SYSTEMS AND *JUST* THEN
        /// SET THIS PROPERTY ON THE CHILD OBJECT.
        /// </summary>
        public Vector3 Position
        {
            get { return position; }
            set 
            { 
                position = value;
                Matrix.CreateTranslation(ref position, out TranslationMatrix);
            }
        }

        /// <summary>
        /// Gets or sets the Scale Factors int world space of the object.
        /// 
        /// WHEN SETTING THIS PROPERTY:: USE IT ON EVERY OBJECT AND EVERY CHILD OBJECT ONLY ONCE, FOR EXAMPLE, IF YOU USE
        /// IT ON THE GROUND THEN THE GROUND IS UPDATED ONLY THEN UPDATE THE GROUND *PARTICLE* SYSTEMS AND *JUST* THEN
        /// SET THIS PROPERTY ON THE CHILD OBJECT.
        /// </summary>
        public Vector3 Scales
        {
            get { return scales; }
            set 
            { 
                scales = value; 
                Matrix.CreateScale(ref scales, out ScaleMatrix);
            }
        }

        #endregion

        #region Initialization

        /// <summary>
        /// Creates an instance of any GameObject.
        /// </summary>
        /// <param name="name">the name of the GameObject. not functional.</param>
        /// <param name="loaderIndex">the zero based index to the GameModelLoader that contains
        /// this model.</param>
        /// <param name="modelIndex">a zero based index to the model stored in the GameModelLoader.</param>
        /// <param name="position">the position of the object in world space.</param>
        /// <param name="rotation">the rotation angles of the object in each axis</param>
        /// <param name="scales">the scale factors of the object in each axis</param>
        public GameObject(string name, int loaderIndex, int modelIndex,
            Vector3 position, Vector3 rotation, Vector3 scales)
        {
            Name = name;
            LoaderIndex = loaderIndex;
            ModelIndex = modelIndex;
            this.position = position;
            this.InitialPosition = position;
            Rotation = rotation;
            this.InitialRotation = rotation;
            this.scales = scales;
            this.ScalesParent = new Vector3(1f, 1f, 1f);
            InitialScales = scales;
            BodyCoordinates = new BodyCoordinates(true);

            Matrix.CreateTranslation(ref this.position, out TranslationMatrix);
            OrientationMatrix = Matrix.Identity;
            Matrix m;
            Matrix.CreateRotationX(MathHelper.ToRadians(rotation.X), out m);
            Matrix.Multiply(ref OrientationMatrix, ref m, out OrientationMatrix);
            BodyCoordinates.Update(ref OrientationMatrix);
            Matrix.CreateRotationY(MathHelper.ToRadians(rotation.Y), out m);
            Matrix.Multiply(ref OrientationMatrix, ref m, out OrientationMatrix);
            BodyCoordinates.Update(ref OrientationMatrix);
            Matrix.CreateRotationZ(MathHelper.ToRadians(rotation.Z), out m);
            Matrix.Multiply(ref OrientationMatrix, ref m, out OrientationMatrix);
            BodyCoordinates.Update(ref OrientationMatrix);
            LocalOrientationMatrix = OrientationMatrix;

            Matrix.CreateScale(ref this.scales, out ScaleMatrix);
            Matrix.Multiply(ref OrientationMatrix, ref ScaleMatrix, out m);
            Matrix.Multiply(ref m, ref TranslationMatrix, out WorldMatrix);

            BBox = new BoundingBox(GameEngine.Loaders[loaderIndex][modelIndex].BBox.Min, GameEngine.Loaders[loaderIndex][modelIndex].BBox.Max);
            TransformBoundingBoxToWorld();

            IsCulled = false;

            Children = null;
            CollisionData = null;
            collided = false;

            CastShadows = true;

            ParticleSystemsList = null;

            GhostCollision = false;
        }

        /// <summary>
        /// Creates an instance of any game object. use this constructor
        /// when the object is part of a composite model/object to specify
        /// the scales of the parent objects.
        /// </summary>
        /// <param name="name">the name of the GameObject. not functional.</param>
        /// <param name="loaderIndex">the zero based index to the GameModelLoader that contains
        /// this model.</param>
        /// <param name="modelIndex">a zero based index to the model stored in the GameModelLoader.</param>
        /// <param name="position">the position of the object in world space.</param>
        /// <param name="rotation">the rotation angles of the object in each axis</param>
        /// <param name="scales">the scale factors of the object in each axis</param>
        /// <param name="scalesParent">the scale factors of the parent of the group</param> 
        public GameObject(string name, int loaderIndex, int modelIndex,
            Vector3 position, Vector3 rotation, Vector3 scales, Vector3 scalesParent)
            : this(name, loaderIndex, modelIndex, position, rotation, scales)
        {
            ScalesParent = scalesParent;
        }

        /// <summary>
        /// Creates an instance of any object.
        /// </summary>
        /// <param name="name">the name of the GameObject. not functional.</param>
        /// <param name="loaderIndex">the zero based index to the GameModelLoader that contains
        /// this model.</param>
        /// <param name="modelIndex">a zero based index to the model stored in the GameModelLoader.</param>
        /// <param name="position">the position of the object in world space.</param>
        /// <param name="rotation">the rotation angles of the object in each axis</param>
        /// <param name="scales">the scale factors of the object in each axis</param>
        /// <param name="hasCollisionData">indicates wether or not the object has collision data</param>
        public GameObject(string name, int loaderIndex, int modelIndex, Vector3 position,
            Vector3 rotation, Vector3 scales, bool hasCollisionData)
            : this(name, loaderIndex, modelIndex, position, rotation, scales)
        {
            if (hasCollisionData && GameEngine.Loaders[loaderIndex][modelIndex].CollisionData != null)
            {
                CollisionData = new CollisionData(GameEngine.Loaders[loaderIndex][modelIndex].CollisionData);
                TransformCollisionDataToWorld();
                TransformCollisionDataToWorld();
            }
        }

        /// <summary>
        /// Creates an instance of any object. Use this constructor when the model
        /// is part of a composite object to specify the scale factors of parent
        /// objects in the hierarchy, and if the model has collision data to use.
        /// </summary>
        /// <param name="name">the name of the GameObject. not functional.</param>
        /// <param name="loaderIndex">the zero based index to the GameModelLoader that contains
        /// this model.</param>
        /// <param name="modelIndex">a zero based index to the model stored in the GameModelLoader.</param>
        /// <param name="position">the position of the object in world space.</param>
        /// <param name="rotation">the rotation angles of the object in each axis</param>
        /// <param name="scales">the scale factors of the object in each axis</param>
        /// <param name="scalesParent">the scale factors of the parent of the group</param> 
        /// <param name="hasCollisionData">indicates wether or not the object has collision data</param>
        public GameObject(string name, int loaderIndex, int modelIndex, Vector3 position,
            Vector3 rotation, Vector3 scales, Vector3 scalesParent, bool hasCollisionData)
            : this(name, loaderIndex, modelIndex, position, rotation, scales)
        {
            ScalesParent = scalesParent;

            if (hasCollisionData && GameEngine.Loaders[loaderIndex][modelIndex].CollisionData != null)
            {
                CollisionData = new CollisionData(GameEngine.Loaders[loaderIndex][modelIndex].CollisionData);
                TransformCollisionDataToWorld();
                TransformCollisionDataToWorld();
            }
        }

        #endregion

        #region Destruction

        /// <summary>
        /// Deletes the memory used up by this GameObject instance.
        /// </summary>
        public virtual void Dispose()
        {
            if (CollisionData != null)
            {
                CollisionData.Dispose();
                CollisionData = null;
            }

            if (ParticleSystemsList != null)
            {
                for (int i = 0; i < ParticleSystemsList.Count; i++)
                {
                    if (ParticleSystemsList[i] != null)
                    {
                        GameEngine.GraphicsEngine.ParticleSystems.Remove(ParticleSystemsList[i]);

                        ParticleSystemsList[i].Dispose();
                        ParticleSystemsList[i] = null;
                    }
                }

                ParticleSystemsList.Clear();
                ParticleSystemsList = null;
            }

            if (Children != null)
            {
                for (int i = 0; i < Children.Length; i++)
                {
                    Children[i].Dispose();
                    Children[i] = null;
                }

                Children = null;
            }
        }

        #endregion

        #region Transformation

        /// <summary>
        /// Translates the object some amount in a specifed axis.
        /// </summary>
        public void TranslateAlongAxisBy(ref Vector3 axis, float distance)
        {
            Vector3 scaledaxis;
            Vector3.Multiply(ref axis, distance, out scaledaxis);
            Vector3.Add(ref position, ref scaledaxis, out position);
            Matrix.CreateTranslation(ref position, out TranslationMatrix);
        }

        /// <summary>
        /// Rotates the object some amount around the specified axis.
        /// </summary>
        public void RotateAroundAxisBy(ref Vector3 axis, float angle)
        {
            Matrix rotationOffMatrix;
            Matrix.CreateFromAxisAngle(ref axis, MathHelper.ToRadians(angle), out rotationOffMatrix);
            Matrix.Multiply(ref LocalOrientationMatrix, ref rotationOffMatrix, out LocalOrientationMatrix);
            BodyCoordinates.Update(ref LocalOrientationMatrix);
        }

        /// <summary>
        /// Rotates the object some amount around the specified axis at the specified
        /// position.
        /// </summary>
        public void RotateAroundPositionedAxisBy(ref Vector3 axis, ref Vector3 axisPosition, float angle)
        {
            // create translation matrices
            Matrix translateOff, rotationOff, translate, temp;

            Vector3 translationVal;
            Vector3.Negate(ref axisPosition, out translationVal);
            Matrix.CreateTranslation(ref translationVal, out translateOff);

            Matrix.CreateFromAxisAngle(ref axis, MathHelper.ToRadians(angle), out rotationOff);

            Matrix.CreateTranslation(ref axisPosition, out translate);

            // concatenate them to make up the rotation/orbit matrix
            Matrix.Multiply(ref translateOff, ref rotationOff, out temp);
            Matrix.Multiply(ref temp, ref translate, out temp);

            // transform the position acording to the rotation
            Vector3.Transform(ref position, ref temp, out position);

            // re-create the self translation matrix
            Matrix.CreateTranslation(ref position, out TranslationMatrix);
        }

        /// <summary>
        /// Scales the object using the passed in scale factors. Can be used to
        /// scale up or down.
        /// </summary>
        public void ScaleBy(Vector3 scaleFactors)
        {
            Vector3.Multiply(ref scales, ref scaleFactors, out scales);
            Matrix.CreateScale(ref scales, out ScaleMatrix);
        }

        /// <summary>
        /// Updates the world matrix of the object. For composite objects.
        /// </summary>
        public void UpdateWorldMatrix(ref Matrix parentMatrix, ref Matrix parentOrientationMatrix)
        {
            Matrix tempMatrix;
            Matrix.Multiply(ref ScaleMatrix, ref LocalOrientationMatrix, out tempMatrix);
            Matrix.Multiply(ref tempMatrix, ref TranslationMatrix, out WorldMatrix);

            Matrix.Multiply(ref LocalOrientationMatrix, ref parentOrientationMatrix, out OrientationMatrix);

            Matrix.Multiply(ref WorldMatrix, ref parentMatrix, out WorldMatrix);

            if (Children != null)
            {
                for (int i = 0; i < Children.Length; i++)
                {
                    Children[i].UpdateWorldMatrix(ref WorldMatrix, ref OrientationMatrix);
                }
            }
        }

        /// <summary>
        /// Behaves to Input is meant for player controlled objects, though it can be used to 
        /// simulate input for any object.
        /// 
        /// Does nothing by default; can be overridden.
        /// </summary>
        public virtual void BehaveToInput(float dt) { }

        /// <summary>
        /// Transforms the Axis-Aligned Bounding Box transformed from
        /// model/local space to world space.
        /// </summary>
        public void TransformBoundingBoxToWorld()
        {
            BoundingBox modelBBox = GameEngine.Loaders[LoaderIndex][ModelIndex].BBox;
            Vector3 center = (modelBBox.Min + modelBBox.Max) * 0.5f, extents = (modelBBox.Max - modelBBox.Min) * 0.5f;
            Vector3.Transform(ref center, ref WorldMatrix, out center);
            // a rotated box: each world axis takes the extents of the model's three axes along it
            extents = new Vector3(
                Math.Abs(WorldMatrix.M11) * extents.X + Math.Abs(WorldMatrix.M21) * extents.Y + Math.Abs(WorldMatrix.M31) * extents.Z,
                Math.Abs(WorldMatrix.M12) * extents.X + Math.Abs(WorldMatrix.M22) * extents.Y + Math.Abs(WorldMatrix.M32) * extents.Z,
                Math.Abs(WorldMatrix.M13) * extents.X + Math.Abs(WorldMatrix.M23) * extents.Y + Math.Abs(WorldMatrix.M33) * extents.Z);
            BBox.Min = center - extents;
            BBox.Max = center + extents;

            if (Children != null)
            {
                for (int i = 0; i < Children.Length; i++)
                {
                    Children[i].TransformBoundingBoxToWorld();
                }
            }
        }

        /// <summary>
        /// Transforms the collision data for models that use collision data.
        /// </summary>
        public virtual void TransformCollisionDataToWorld()
        {
            if (CollisionData != null)
            {
                CollisionData.Update(GameEngine.Loaders[LoaderIndex][ModelIndex], ref WorldMatrix, ref OrientationMatrix, this.ScalesParent.X * this.scales.X);
            }

            if (Children != null)
            {
                for (int i = 0; i < Children.Length; i++)
                {
                    Children[i].TransformCollisionDataToWorld();
                }
            }
        }

        #endregion

        #region Collision

        /// <summary>
        /// This is called from within CollisionCheck() if a collsion was detected.
        /// Here we can add any behavior depending on the collision; the GameObject
        /// will add all adjustments to a total adjustment vector, which will then
        /// be added to the position to get an overall adjustment - the idea is that
        /// a model may behave differently depending on the number of collisions.
        /// </summary>
        protected virtual void CollisionResponse(List<Vector3> interPtList, List<Vector3> normal1List, ref Vector3 averageNormal) { }

        /// <summary>
        /// Performs Collision check and collision response for this gameObject only. Can be overriden to perform a collision
        /// response for a specific CollisionData enabled object within this GameObject.
        /// </summary>
        /// <param name="objectCollisionData"></param>
        /// <returns></returns>
        protected virtual bool CollisionCheckAndResponse(CollisionData objectCollisionData)
        {
            List<Vector3> interPtList, normal1List;
            Vector3 averageNormal;
            List<Vector3> interPtListPrevCurr;
            Vector3 averageNormalPrevCurr;
            bool collisionDetected = false;

            if (CollisionData == null || objectCollisionData == null)
                return false; // nothing to collide with

            if (CollisionData.CollidesWith(objectCollisionData, out interPtList, out normal1List, out averageNormal)) // while colliding
            {
                CollisionResponse(interPtList, normal1List, ref averageNormal);

                if (!CollisionData.PrevCurrCollideWith(objectCollisionData, out interPtListPrevCurr, out averageNormalPrevCurr))
                    averageNormalPrevCurr = averageNormal;
                
                collided = true;
                collisionDetected = true;
            }
            else if (CollisionData.PrevCurrCollideWith(objectCollisionData, out interPtListPrevCurr, out averageNormalPrevCurr)) // just collided or bounce.
            {
                if (CollisionData.CollidesWith(objectCollisionData, out interPtList, out normal1List, out averageNormal))
                { // just bouncing
                    CollisionResponse(interPtList, normal1List, ref averageNormal);
                } // else - just collided; prevCurr gets the response

                collided = true;
                collisionDetected = true;
            }

            Vector3.Add(ref totalAdjustment, ref averageNormalPrevCurr, out totalAdjustment); // totalAdjustment + averageNormal

            return collisionDetected;
        }

        /// <summary>
        /// Performs Collision check and collision response for both this gameObject, and gameObject's CollisionData.
        /// </summary>
        /// <param name="gameObject"></param>
        /// <returns></returns>
        protected virtual bool CollisionCheckAndResponse(GameObject gameObject)
        {
            List<Vector3> interPtList, normal1List, normal2List;
            Vector3 averageNormal1, averageNormal2;

            List<Vector3> interPtListPrevCurr;
            Vector3 averageNormal1PrevCurr = Vector3.Zero, averageNormal2PrevCurr = Vector3.Zero;
            bool collisionDetected = false;

            if (CollisionData == null || gameObject.CollisionData == null)
                return false; // nothing to collide with

            if (CollisionData.CollidesWith(gameObject.CollisionData, out interPtList, out normal2List, out averageNormal2,
                out normal1List, out averageNormal1)) // while colliding
            {
                CollisionResponse(interPtList, normal1List, ref averageNormal1);
                gameObject.CollisionResponse(interPtList, normal2List, ref averageNormal2);

                if (!CollisionData.PrevCurrCollideWith(gameObject.CollisionData, out interPtListPrevCurr, out averageNormal1PrevCurr))
                    averageNormal1PrevCurr = averageNormal1;

                if (interPtListPrevCurr != null)
                    interPtListPrevCurr.Clear();

                if (!gameObject.CollisionData.PrevCurrCollideWith(CollisionData, out interPtListPrevCurr, out averageNormal2PrevCurr))
                    averageNormal2PrevCurr = averageNormal2;


                collided = true;
                gameObject.collided = true;
                collisionDetected = true;
            }
            else if (CollisionData.PrevCurrCollideWith(gameObject.CollisionData, out interPtListPrevCurr, out averageNormal1PrevCurr)) // just collided or bounce.
            {
                if (CollisionData.CollidesWith(gameObject.CollisionData, out interPtList, out normal2List, out averageNormal2, out normal1List, out averageNormal1))
                {
                    CollisionResponse(interPtList, normal1List, ref averageNormal1);
                    gameObject.CollisionResponse(interPtList, normal2List, ref averageNormal2);
                }

                collided = true;
                gameObject.collided = true;
                collisionDetected = true;
            }
            else if (gameObject.CollisionData.PrevCurrCollideWith(CollisionData, out interPtListPrevCurr, out averageNormal2PrevCurr))
            {
                if (gameObject.CollisionData.CollidesWith(CollisionData, out interPtList, out normal2List, out averageNormal2, out normal1List, out averageNormal1))
                {
                    gameObject.CollisionResponse(interPtList, normal1List, ref averageNormal1);
                    CollisionResponse(interPtList, normal2List, ref averageNormal2);
                }

                gameObject.collided = true;
                collided = true;
                collisionDetected = true;
            }


            Vector3.Add(ref totalAdjustment, ref averageNormal1PrevCurr, out totalAdjustment); // totalAdjustment + averageNormal
            Vector3.Add(ref gameObject.totalAdjustment, ref averageNormal2PrevCurr, out gameObject.totalAdjustment); // totalAdjustment + averageNormal

            return collisionDetected;
        }

        /// <summary>
        /// This will perform a collision adjustment, this includes adjusting the model position, and all necessary calculations.
        /// </summary>
        /// <param name="totalAdjustment"></param>
        public void CollisionAdjustment(ref Vector3 totalAdjustment)
        {
            Vector3.Add(ref position, ref totalAdjustment, out position);

            Matrix.CreateTranslation(ref position, out TranslationMatrix);            

            Matrix trans;

            Matrix.CreateTranslation(ref totalAdjustment, out trans);

            for (int i = 0; i < CollisionData.Vertices.Length; i++)
                Vector3.Transform(ref CollisionData.Vertices[i], ref trans, out CollisionData.Vertices[i]);
        }

        /// <summary>
        /// Checks this GameObject's CollisionData against gameObject, and against each of gameObject's children
        /// that have collision data.
        /// 
        /// Also, we can use this function to have a gameObject use the collision data of another gameObject, see if "gameObject" has no collision data
        /// then it would have been updated with another collisiondata object from the another game object passed in, and if it failed to collied with that,
        /// we can then pass in the "each child".
        /// </summary>
        /// <param name="gameObject"></param>
        /// <returns></returns>
        public virtual bool CollisionWith(GameObject gameObject)
        {
            bool collisionDetected;

            collisionDetected = CollisionCheckAndResponse(gameObject); // if gameObject has no collision data... collides with null...returns false.

            if (gameObject.Children != null)
            {
                for (int i = 0; i < gameObject.Children.Length; i++)
                {
                    if (gameObject.Children[i].CollisionData != null) // this one child does.                    
                        if (CollisionCheckAndResponse(gameObject.Children[i] /*semi-composite collision*/))
                            collisionDetected = true;                    
                }
            }

            return collisionDetected;
        }

        /// <summary>
        /// Checks this GameObject's CollisionData against gameObject, and against each of gameObject's children
        /// that have collision data.
        /// 
        /// Also, we can use this function to have a gameObject use the collision data of another gameObject, see if "gameObject" has no collision data
        /// then it would have been updated with another collisiondata object from the another game object passed in, and if it failed to collied with that,
        /// we can then pass in the "each child".
        ///
        /// However, update the collision data of *our* gameObject only.
        /// </summary>
        /// <param name="gameObject"></param>
        /// <returns></returns>
        public virtual bool CollisionWith(GameObject gameObject, bool onlyUpdateCaller)
        {
            bool collisionDetected;

            collisionDetected = CollisionCheckAndResponse(gameObject.CollisionData); // if gameObject has no collision data... collides with null...returns false.

            if (gameObject.Children != null)
            {
                for (int i = 0; i < gameObject.Children.Length; i++)
                {
                    if (gameObject.Children[i].CollisionData != null) // this one child does.                    
                        if (CollisionCheckAndResponse(gameObject.Children[i].CollisionData /*semi-composite collision*/))
                            collisionDetected = true;                    
                }
            }

            return collisionDetected;
        }

        /// <summary>
        /// Returns the objects collided with, for manual updating of gameobject by engine.
        /// </summary>
        public virtual bool CollisionWith(GameObject gameObject, bool onlyUpdateCaller, out List<int> gameObjectsCollided)
        {
            gameObjectsCollided = new List<int>(1);

            if (CollisionCheckAndResponse(gameObject.CollisionData))
                gameObjectsCollided.Add(0);

            if (gameObject.Children != null)
            {
                for (int i = 0; i < gameObject.Children.Length; i++)
                {
                    if (gameObject.Children[i].CollisionData != null) // this one child does.                    
                        if (CollisionCheckAndResponse(gameObject.Children[i].CollisionData /*semi-composite collision*/))
                            gameObjectsCollided.Add(i);                    
                }
            }
         
            return !(gameObjectsCollided.Count == 0);
        }

        /// <summary>
        /// If a collision happened, applies the total adjustment, updates the object and
        /// clears the collision state.
        /// </summary>
        /// <param name="dt"></param>
        public virtual void CollisionUpdate(float dt)
        {
            if (collided)
            {
                CollisionAdjustment(ref totalAdjustment);

                Update();

                collided = false;
                totalAdjustment = Vector3.Zero;
            }
        }

        #endregion

        /// <summary>
        /// Updates the world matrix, bounding box, and collision data
        /// of the object if neccesary.
        /// </summary>
        public virtual void Update()
        {
            UpdateWorldMatrix(ref GameHelpers.Utility.IdMatrix, ref GameHelpers.Utility.IdMatrix);
            TransformBoundingBoxToWorld();

            TransformCollisionDataToWorld();
        }


        #region Particle Systems

        /// <summary>
        /// Updates the particle systems that are not updated by the graphics
        /// engine, and those of any children.
        /// </summary>
        private void UpdateParticleSystems(float dt)
        {
            if (ParticleSystemsList != null)
            {
                for (int i = 0; i < ParticleSystemsList.Count; i++)
                    if(!ParticleSystemsList[i].updateByGraphicsEngine)
                        ParticleSystemsList[i].Update(dt);
            }

            if (Children != null)
            {
                for (int i = 0; i < Children.Length; i++)
                {
                    Children[i].UpdateParticleSystems(dt);
                }
            }
        }

        #endregion

        #region Resetting

        /// <summary>
        /// Resets the gameObject for the next iteration; including stuff like object
        /// positions, rotations, and scales.
        /// </summary>
        public virtual void Reset(ref Vector3 position, ref Vector3 rotation, ref Vector3 scales)
        {
            collided = false;

            this.Position = position;
            this.Rotation = rotation;

            LocalOrientationMatrix = Matrix.Identity;
            Matrix m;
            Matrix.CreateRotationX(MathHelper.ToRadians(rotation.X), out m);
            Matrix.Multiply(ref LocalOrientationMatrix, ref m, out LocalOrientationMatrix);
            BodyCoordinates.Update(ref LocalOrientationMatrix);
            Matrix.CreateRotationY(MathHelper.ToRadians(rotation.Y), out m);
            Matrix.Multiply(ref LocalOrientationMatrix, ref m, out LocalOrientationMatrix);
            BodyCoordinates.Update(ref LocalOrientationMatrix);
            Matrix.CreateRotationZ(MathHelper.ToRadians(rotation.Z), out m);
            Matrix.Multiply(ref LocalOrientationMatrix, ref m, out LocalOrientationMatrix);
            BodyCoordinates.Update(ref LocalOrientationMatrix);

            // set the scales of the object; this will also create a scale matrix
            // for concatenating later.
            this.Scales = scales;

            OrientationMatrix = LocalOrientationMatrix;
            Matrix.Multiply(ref LocalOrientationMatrix, ref ScaleMatrix, out m);
            Matrix.Multiply(ref m, ref TranslationMatrix, out WorldMatrix);

            TransformCollisionDataToWorld();

            if (Children != null)
            {
                for (int i = 0; i < Children.Length; i++)
                {
                    Children[i].Reset();
                }
            }
        }

        public virtual void Reset()
        {
            Reset(ref InitialPosition, ref InitialRotation, ref InitialScales);
        }

        public virtual void ResetForNextLevel()
        {
            if (ParticleSystemsList != null)
            {
                for (int i = 0; i < ParticleSystemsList.Count; i++)
                {
                    GameEngine.GraphicsEngine.ParticleSystems.Add(ParticleSystemsList[i]);
                }
            }

            if (Children != null)
            {
                for (int i = 0; i < Children.Length; i++)
                {
                    Children[i].ResetForNextLevel();                   
                }
            }
        }

        #endregion

        /// <summary>
        /// On a gameObject level, we can perform (ai) calculations, update things, etc.
        /// </summary>
        public virtual void UpdateAI(float dt)
        {
            UpdateParticleSystems(dt);

            if (Children != null)
            {
                for (int i = 0; i < Children.Length; i++)
                {
                    Children[i].UpdateAI(dt);
                }
            }
        }

        /// <summary>
        /// Adds a particle system to the gameObject's list.
        /// </summary>
        public void AddParticleSystem(ParticleSystem particleSystem)
        {
            if (ParticleSystemsList == null)
                ParticleSystemsList = new List<ParticleSystem>(1);

            GameEngine.GraphicsEngine.ParticleSystems.Add(particleSystem);
            ParticleSystemsList.Add(particleSystem);
        }

        public void UpdateElementsAccordingToVisibility(bool isVisible)
        {
            if (ParticleSystemsList != null)
            {
                for (int i = 0; i < ParticleSystemsList.Count; i++)
                {                    
                    ParticleSystemsList[i].IsVisible = isVisible;
                }
            }
        }

        #region Drawing

        /// <summary>
        /// Draws the model and any child objects. By default the model is
        /// drawn with a basic model effect in the model loader; can be
        /// overridden if more control over the drawing process is needed.
        /// </summary>
        public virtual void Draw(Camera camera)
        {
            DrawWithShaders();
            DrawCustomShapes(ref camera);
        }

        public virtual void Draw(ModelEffectType effectType, Camera camera)
        {
            DrawWithShaders(effectType);
        }

        #region Shader Drawing
        /// <summary>
        /// Draws the model and any child objects using the default model effect
        /// stored in the gameObject's GameModelLoader.
        /// </summary>        
        private void DrawWithShaders()
        {
            // if this model is not culled then draw the model.
            if (!IsCulled)
            {
                GameEngine.GraphicsEngine.DrawModel(GameEngine.Loaders[LoaderIndex][ModelIndex].EffectType,
                    GameEngine.Loaders[LoaderIndex][ModelIndex], ref WorldMatrix);
            }

            // draw children
            if (Children != null)
            {
                for (int i = 0; i < Children.Length; i++)
                {
                    Children[i].DrawWithShaders();
                }
            }
        }

        /// <summary>
        /// Draws the model and any child objects using the specified shader.
        /// </summary>
        /// <param name="effectType">The shader to use in drawing all the gameObjects.</param>
        private void DrawWithShaders(ModelEffectType effectType)
        {
            if (effectType == ModelEffectType.SHADOWMAPPING && !CastShadows)
                return;

            GameEngine.GraphicsEngine.DrawModel(effectType,
                    GameEngine.Loaders[LoaderIndex][ModelIndex], ref WorldMatrix);
            
            if (Children != null)
            {
                for (int i = 0; i < Children.Length; i++)
                {
                    Children[i].DrawWithShaders(effectType);
                }
            }
        }

        /// <summary>
        /// DrawCustomShapes, draws additional primitive shapes for the object and its children;
        /// does nothing by default but recurse into the children.
        /// </summary>
        /// <param name="activeCamera"></param>
        public virtual void DrawCustomShapes(ref Camera activeCamera)
        {
            if (Children != null)
            {
                for (int i = 0; i < Children.Length; i++)
                {
                    Children[i].DrawCustomShapes(ref activeCamera);
                }
            }
        }

        /// <summary>
        /// Draws the object's body coordinates.
        /// </summary>
        /// <param name="activeCamera"></param>
        private void DrawBodyCoordinates(ref Camera activeCamera)
        {
            VertexPositionColor[] unlit = new VertexPositionColor[]
            {
                new VertexPositionColor(Vector3.Zero, Color.Green),
                new VertexPositionColor(BodyCoordinates.AxisX * 100, Color.Green),
                new VertexPositionColor(BodyCoordinates.AxisY * 100, Color.Green),
                new VertexPositionColor(BodyCoordinates.AxisZ * 100, Color.Green),                
            };

            short[] lines = new short[]
            {
                0,1, 0,2, 0,3
            };
            
            GameEngine.GraphicsDevice.VertexDeclaration = GameEngine.GraphicsEngine.LinesVertexDeclaration;

            // set world body coordinates
            GameEngine.GraphicsEngine.BasicEffect.World = WorldMatrix;
            GameEngine.GraphicsEngine.BasicEffect.Projection = activeCamera.ProjectionMatrix;
            GameEngine.GraphicsEngine.BasicEffect.View = (activeCamera.ViewMatrix);
            GameEngine.GraphicsEngine.BasicEffect.VertexColorEnabled = true;

            GameEngine.GraphicsEngine.BasicEffect.Begin();
            GameEngine.GraphicsEngine.BasicEffect.CurrentTechnique.Passes[0].Begin();
            GameEngine.GraphicsDevice.DrawUserIndexedPrimitives<VertexPositionColor>(PrimitiveType.LineList,
                unlit, 0, 4, lines, 0, 3);
            GameEngine.GraphicsEngine.BasicEffect.CurrentTechnique.Passes[0].End();
            GameEngine.GraphicsEngine.BasicEffect.End();

            if (Children != null)
            {
                for (int i = 0; i < Children.Length; i++)
                {
                    Children[i].DrawBodyCoordinates(ref activeCamera);
                }
            }
        }

        /// <summary>
        /// Draws the models collision data.
        /// </summary>
        /// <param name="activeCamera"></param>
        private void DrawCollisionData(ref Camera activeCamera)
        {
            if (CollisionData != null)
            {
                GameEngine.GraphicsDevice.VertexDeclaration = GameEngine.GraphicsEngine.LinesVertexDeclaration;

                // Set Model's World Transformation Matrix in Model Effect to draw normals and collision data
                GameEngine.GraphicsEngine.BasicEffect.World = Matrix.Identity;
                GameEngine.GraphicsEngine.BasicEffect.Projection = activeCamera.ProjectionMatrix;
                GameEngine.GraphicsEngine.BasicEffect.View = (activeCamera.ViewMatrix);
                GameEngine.GraphicsEngine.BasicEffect.VertexColorEnabled = true;

                // draw collision data
                GameEngine.GraphicsEngine.BasicEffect.Begin();
                GameEngine.GraphicsEngine.BasicEffect.CurrentTechnique.Passes[0].Begin();

                VertexPositionColor[] collisionVertices = new VertexPositionColor[CollisionData.Vertices.Length];
                for (int i = 0; i < collisionVertices.Length; i++)
                {
                    collisionVertices[i] = new VertexPositionColor(CollisionData.Vertices[i], Color.Red);
                }

                short[] collisionSegments = new short[CollisionData.CollisionSegments.Length * 2];
                for (int i = 0, j = 0; i < CollisionData.CollisionSegments.Length; i++, j = j + 2)
                {
                    collisionSegments[j] = CollisionData.CollisionSegments[i].V0;
                    collisionSegments[j + 1] = CollisionData.CollisionSegments[i].V1;
                }

                GameEngine.GraphicsDevice.DrawUserIndexedPrimitives<VertexPositionColor>(PrimitiveType.LineList,
                    collisionVertices, 0, collisionVertices.Length, collisionSegments, 0,
                    CollisionData.CollisionSegments.Length);

                // draw collision segment normals
                collisionVertices = new VertexPositionColor[CollisionData.CollisionSegments.Length * 2];
                for (int i = 0, j = 0; i < CollisionData.CollisionSegments.Length; i++, j = j + 2)
                {
                    collisionVertices[j] = new VertexPositionColor((CollisionData.Vertices[CollisionData.CollisionSegments[i].V0] +
                        CollisionData.Vertices[CollisionData.CollisionSegments[i].V1]) / 2.0f, Color.Blue);

                    // 10 is an arbitrary number chosen for how long the segment normal vector should be
                    collisionVertices[j + 1] = new VertexPositionColor(collisionVertices[j].Position +
                        CollisionData.CollisionSegments[i].Normal * 10f, Color.Yellow);
                }

                collisionSegments = new short[collisionVertices.Length];
                for (int i = 0; i < collisionSegments.Length; i++)
                {
                    collisionSegments[i] = (short)i;
                }

                GameEngine.GraphicsDevice.DrawUserIndexedPrimitives<VertexPositionColor>(PrimitiveType.LineList,
                    collisionVertices, 0, collisionVertices.Length, collisionSegments, 0,
                    CollisionData.CollisionSegments.Length);

                // draw bounding sphere
                collisionVertices = new VertexPositionColor[]
                {
                    new VertexPositionColor(CollisionData.BoundingSphere.Center, Color.White),
                    new VertexPositionColor(CollisionData.BoundingSphere.Center + Vector3.Right *
                        CollisionData.BoundingSphere.Radius, Color.White),
                    new VertexPositionColor(CollisionData.BoundingSphere.Center + Vector3.Left *
                        CollisionData.BoundingSphere.Radius, Color.White),
                    new VertexPositionColor(CollisionData.BoundingSphere.Center + Vector3.Up *
                        CollisionData.BoundingSphere.Radius, Color.White),
                    new VertexPositionColor(CollisionData.BoundingSphere.Center + Vector3.Down *
                        CollisionData.BoundingSphere.Radius, Color.White),
                    new VertexPositionColor(CollisionData.BoundingSphere.Center + Vector3.Forward *
                        CollisionData.BoundingSphere.Radius, Color.White),
                    new VertexPositionColor(CollisionData.BoundingSphere.Center + Vector3.Backward *
                        CollisionData.BoundingSphere.Radius, Color.White)
                };

                collisionSegments = new short[]
                {
                    0,1, 0,2, 0,3, 0,4, 0,5, 0,6
                };

                GameEngine.GraphicsDevice.DrawUserIndexedPrimitives<VertexPositionColor>(PrimitiveType.LineList,
                    collisionVertices, 0, 7, collisionSegments, 0, 6);

                GameEngine.GraphicsEngine.BasicEffect.CurrentTechnique.Passes[0].End();
                GameEngine.GraphicsEngine.BasicEffect.End();
            }

            if (Children != null)
            {
                for (int i = 0; i < Children.Length; i++)
                {
                    Children[i].DrawCollisionData(ref activeCamera);
                }
            }
        }

        public void DrawMeshesBoundingSpheres(ref Camera activeCamera)
        {
            GameEngine.GraphicsDevice.VertexDeclaration = GameEngine.GraphicsEngine.LinesVertexDeclaration;

            GameEngine.GraphicsEngine.BasicEffect.Projection = activeCamera.ProjectionMatrix;
            GameEngine.GraphicsEngine.BasicEffect.View = (activeCamera.ViewMatrix);
            GameEngine.GraphicsEngine.BasicEffect.VertexColorEnabled = true;

            short[] segments = new short[]
            {
                0,1, 0,2, 0,3, 0,4, 0,5, 0,6
            };

            VertexPositionColor[] vertices = new VertexPositionColor[]
                {
                    new VertexPositionColor(Vector3.Zero, Color.Blue),
                    new VertexPositionColor(Vector3.Zero, Color.Blue),
                    new VertexPositionColor(Vector3.Zero, Color.Blue),
                    new VertexPositionColor(Vector3.Zero, Color.Blue),
                    new VertexPositionColor(Vector3.Zero, Color.Blue),
                    new VertexPositionColor(Vector3.Zero, Color.Blue),
                    new VertexPositionColor(Vector3.Zero, Color.Blue)
                };

            BoundingSphere meshBoundingSphere = new BoundingSphere();

            GameEngine.GraphicsEngine.BasicEffect.World = Matrix.Identity;
            GameEngine.GraphicsEngine.BasicEffect.Begin();
            GameEngine.GraphicsEngine.BasicEffect.CurrentTechnique.Passes[0].Begin();
            foreach (ModelMesh mesh in GameEngine.Loaders[LoaderIndex][ModelIndex].Model.Meshes)
            {
                meshBoundingSphere.Center = Vector3.Transform(mesh.BoundingSphere.Center,
                    GameEngine.Loaders[LoaderIndex][ModelIndex].AbsoluteBoneTransforms[mesh.ParentBone.Index] * WorldMatrix);
                meshBoundingSphere.Radius = mesh.BoundingSphere.Radius * ScalesParent.X;

                vertices[0].Position = meshBoundingSphere.Center;
                vertices[1].Position = meshBoundingSphere.Center + Vector3.Right * meshBoundingSphere.Radius;
                vertices[2].Position = meshBoundingSphere.Center + Vector3.Left * meshBoundingSphere.Radius;
                vertices[3].Position = meshBoundingSphere.Center + Vector3.Up * meshBoundingSphere.Radius;
                vertices[4].Position = meshBoundingSphere.Center + Vector3.Down * meshBoundingSphere.Radius;
                vertices[5].Position = meshBoundingSphere.Center + Vector3.Forward * meshBoundingSphere.Radius;
                vertices[6].Position = meshBoundingSphere.Center + Vector3.Backward * meshBoundingSphere.Radius;

                GameEngine.GraphicsDevice.DrawUserIndexedPrimitives<VertexPositionColor>(PrimitiveType.LineList, vertices, 0, 7,
                    segments, 0, 6);
            }
            GameEngine.GraphicsEngine.BasicEffect.CurrentTechnique.Passes[0].End();
            GameEngine.GraphicsEngine.BasicEffect.End();

            #region Recursive

            if (Children != null)
            {
                for (int i = 0; i < Children.Length; i++)
                {
                    Children[i].DrawMeshesBoundingSpheres(ref activeCamera);
                }
            }

            #endregion
        }
        #endregion
        #endregion
    }
}
