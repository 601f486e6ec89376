using System.Collections.Generic;
using Microsoft.Xna.Framework;
using IxveRix.GameHelpers;
using IxveRix.Graphics.ParticleSystem.CustomParticleSystems;

namespace IxveRix.Physics
{
    /// <summary>
    /// A GameObject moved by a RigidBody that the PhysicsEngine integrates.
    /// </summary>
    public class PhysicsObject : GameObject
    {
        /// <summary>
        /// The rigid body driving this object.
        /// </summary>
        public RigidBody RigidBody;

        // the sparks emitted at a hard hit; ParticleSystemsList[0] when present.
        PSSparks sparks;

        #region Initialization

        /// <summary>
        /// Creates a physics object.
        /// </summary>
        /// <param name="name">the name of the object. not functional.</param>
        /// <param name="loaderIndex">the zero based index to the GameModelLoader that contains this model.</param>
        /// <param name="modelIndex">a zero based index to the model stored in the GameModelLoader.</param>
        /// <param name="position">the position of the object in world space.</param>
        /// <param name="rotation">the rotation angles of the object in each axis.</param>
        /// <param name="scales">the scale factors of the object in each axis.</param>
        /// <param name="scalesParent">the scale factors of the parent of the group.</param>
        /// <param name="initialVelocity">the initial velocity of the rigid body.</param>
        /// <param name="initialAngularVelocity">the initial angular velocity of the rigid body (degrees per second).</param>
        /// <param name="bodyShape">the shape of the rigid body.</param>
        /// <param name="hasCollisionData">indicates wether or not the object has collision data.</param>
        /// <param name="addSparksPS">adds a sparks particle system as ParticleSystemsList[0].</param>
        public PhysicsObject(string name, int loaderIndex, int modelIndex, Vector3 position, Vector3 rotation, Vector3 scales, Vector3 scalesParent,
            Vector3 initialVelocity, Vector3 initialAngularVelocity, RigidBodyShape bodyShape, bool hasCollisionData, bool addSparksPS)
            : base(name, loaderIndex, modelIndex, position, rotation, scales, scalesParent, hasCollisionData)
        {
            float radius = CollisionData != null ? CollisionData.BoundingSphere.Radius : Vector3.Distance(BBox.Min, BBox.Max) / 2.0f;
            RigidBody = new RigidBody(position, initialVelocity, initialAngularVelocity, bodyShape, radius);

            if (addSparksPS)
            {
                sparks = new PSSparks(false, true, 20, Vector3.Zero);
                AddParticleSystem(sparks);
            }
        }

        #endregion

        #region Update

        /// <summary>
        /// Moves the object to the rigid body's position, turns it by one frame of the rigid body's angular
        /// velocity, then updates its world matrix, bounding box and collision data. Called once a frame.
        /// The frame's velocities are kept as the previous ones, which the collision responses read.
        /// </summary>
        public override void Update()
        {
            Position = RigidBody.Position;
            RigidBody.VelocityPrev = RigidBody.Velocity;
            RigidBody.AngularVelocityPrev = RigidBody.AngularVelocity;

            float angularSpeed = RigidBody.AngularVelocity.Length();
            if (angularSpeed > 0.0f)
            {
                Vector3 axis;
                Vector3.Divide(ref RigidBody.AngularVelocity, angularSpeed, out axis);
                RotateAroundAxisBy(ref axis, -angularSpeed * Utility.ElapsedTime * RigidBody.TimeStepMultiplier);
            }

            base.Update();
        }

        #endregion

        #region Collision

        /// <summary>
        /// Hands the collision to the rigid body and emits sparks at the contact after a hard hit.
        /// </summary>
        protected override void CollisionResponse(List<Vector3> interPtList, List<Vector3> normal1List, ref Vector3 averageNormal)
        {
            RigidBody.CollisionResponse(interPtList, normal1List, ref averageNormal);

            if (sparks != null && interPtList.Count > 0 && RigidBody.VelocityPrev.Length() > 50.0f)
            {
                sparks.ResetSystem();
                sparks.RunOnce = true;
                sparks.Settings.EmitPosition = interPtList[0];
                sparks.Settings.EmitPerSecond = sparks.Settings.Capacity;
            }
        }

        /// <summary>
        /// If a collision happened, moves the object and its rigid body by the total adjustment.
        /// </summary>
        public override void CollisionUpdate(float dt)
        {
            if (collided)
            {
                Vector3.Add(ref RigidBody.Position, ref totalAdjustment, out RigidBody.Position);
                CollisionAdjustment(ref totalAdjustment);

                // the rigid body was not integrated again: no further turn.
                base.Update();

                collided = false;
                totalAdjustment = Vector3.Zero;
            }
        }

        #endregion
    }
}
