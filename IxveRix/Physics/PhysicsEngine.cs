/*
 * Advances the rigid bodies of a list of physics objects through time and resolves collisions
 * between them by exchanging impact momentum. The engine keeps a list of environment forces; slot
 * 0 is the gravity vector given to the constructor, and any later forces follow it. Update calls
 * UpdateRigidBody once per object, which sums gravity, the added forces and the body's queued
 * impulse forces into linear and angular acceleration and then steps velocity, position and
 * angular velocity. UpdateImpactMomentum separately tests each pair of objects and, on contact,
 * makes each body respond to the other.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace IxveRix.Physics
{
    public class PhysicsEngine
    {
        #region Properties and Members
        /// <summary>
        /// When true, angular velocity is scaled by the friction factors after every step.
        /// </summary>
        bool applyAngularFriction;
        float coefficientOfAngularFriction;
        float coefficientOfRestitution;
        /// <summary>
        /// UpdateRigidBody always reads index 0 as gravity, so removing index 0 moves the next
        /// force into that slot.
        /// </summary>
        List<Vector3> externalForces;
        public List<PhysicsObject> PhysicsObjectsList;
        #endregion
        /// <summary>
        /// Initializes the physics engine
        /// </summary>
        public PhysicsEngine(Vector3 gravity, bool applyAngularFriction, float coefficientOfAngularFriction, float coefficientOfElasticity, int initialPhysicsObjectsCount)
        {
            this.applyAngularFriction = applyAngularFriction;
            this.coefficientOfAngularFriction = coefficientOfAngularFriction;
            this.coefficientOfRestitution = coefficientOfElasticity;

            // Capacity 2 leaves room for gravity plus one added force before the list grows.
            this.externalForces = new List<Vector3>(2);
            this.externalForces.Add(gravity);

            this.PhysicsObjectsList = new List<PhysicsObject>(initialPhysicsObjectsCount);
        }
        #region Utilities
        /// <summary>
        /// Disposes all resources used by the physics engine object
        /// </summary>
        internal void Dispose()
        {
            // After the first call the list is null, so a second call does nothing.
            if (this.PhysicsObjectsList != null)
            {
                for (int idx = 0; idx < this.PhysicsObjectsList.Count; idx++)
                {
                    this.PhysicsObjectsList[idx] = null;
                }
                this.PhysicsObjectsList.Clear();
                // From here on, Update and UpdateImpactMomentum would dereference a null list.
                this.PhysicsObjectsList = null;
            }
        }
        #endregion
        #region Rigid Body
        /// <summary>
        /// Adds external force to the environment
        /// </summary>
        public void AddExternalForce(Vector3 force)
        {
            this.externalForces.Add(force);
        }
        /// <summary>
        /// Removes an external force from the environment
        /// </summary>
        public void RemoveExternalForce(int forceIdx)
        {
            // Indices at or past Count are ignored, but a negative index reaches RemoveAt, which
            // throws.
            if (forceIdx < externalForces.Count)
            {
                externalForces.RemoveAt(forceIdx);
            }
        }
        /// <summary>
        /// Integrates, updates the equations of motions and calculates
        /// the current state of the rigid body
        /// </summary>
        public void UpdateRigidBody(ref RigidBody rigidBody, float dt)
        {
            // Accelerations are rebuilt from zero each step, so nothing carries over from the last
            // call.
            rigidBody.accleration = Vector3.Zero;
            rigidBody.AngularAccleration = Vector3.Zero;
            Vector3 f = externalForces[0];
            if (rigidBody.AffectedByGravity)
            {
                // The gravity slot is scaled by Mass and written straight into acceleration; if
                // the body ignores gravity, acceleration stays zero here.
                Vector3.Multiply(ref f, rigidBody.Mass, out rigidBody.accleration);
            }
            // Starts at 1 to skip gravity; each other force becomes F/m, e.g. (10,0,0) on mass 2
            // adds (5,0,0).
            for (int i = 1; i < externalForces.Count; i++)
            {
                f = Vector3.Divide(externalForces[i], rigidBody.Mass);
                Vector3.Add(ref rigidBody.accleration, ref f, out rigidBody.accleration);
            }

            Vector3 forcePosition, forceDirection, rf, crossProduct;
            float distance;
            foreach (Force force in rigidBody.impulseForces)
            {
                forcePosition = force.position;
                forceDirection = force.force;
                Vector3.Divide(ref forceDirection, rigidBody.Mass, out forceDirection);
                Vector3.Subtract(ref forcePosition, ref rigidBody.Position, out rf);
                distance = rf.Length();
                if (distance > 1.0f)
                {
                    Vector3.Divide(ref forceDirection, distance, out crossProduct);
                    Vector3.Add(ref rigidBody.accleration, ref crossProduct, out rigidBody.accleration);
                    Vector3.Cross(ref rf, ref forceDirection, out crossProduct);
                    Vector3.Divide(ref crossProduct, rigidBody.momentOfInertia, out crossProduct);
                    Vector3.Subtract(ref rigidBody.AngularAccleration, ref crossProduct, out rigidBody.AngularAccleration);
                }
                else
                {
                    // Within one unit of the centre the whole F/m goes to linear acceleration and
                    // no torque is made.
                    Vector3.Add(ref rigidBody.accleration, ref forceDirection, out rigidBody.accleration);
                }
            }
            // Velocity is updated before position, so position moves with the new velocity: a
            // (0,2,0), dt 0.5 from rest gives v (0,1,0) and a shift of (0,0.5,0).
            Vector3.Multiply(ref rigidBody.accleration, dt, out crossProduct);
            Vector3.Add(ref rigidBody.Velocity, ref crossProduct, out rigidBody.Velocity);
            Vector3.Multiply(ref rigidBody.Velocity, dt, out crossProduct);
            Vector3.Add(ref rigidBody.Position, ref crossProduct, out rigidBody.Position);
            Vector3.Multiply(ref rigidBody.AngularAccleration, dt, out crossProduct);
            Vector3.Add(ref rigidBody.AngularVelocity, ref crossProduct, out rigidBody.AngularVelocity);
            if (applyAngularFriction)
            {
                // The product of both coefficients scales angular velocity each step, so a product
                // below 1 makes spin decay.
                Vector3.Multiply(ref rigidBody.AngularVelocity, coefficientOfAngularFriction * rigidBody.AngularFriction, out rigidBody.AngularVelocity);
            }
            rigidBody.Speed = rigidBody.Velocity.Length();
            rigidBody.AngularSpeed = rigidBody.AngularVelocity.Length();
            // Impulse forces act for one step only and must be queued again to keep acting.
            rigidBody.impulseForces.Clear();
        }
        /// <summary>
        /// Updates all rigid bodies of all physics objects on the physics objects list
        /// </summary>
        public void Update(float dt)
        {
            RigidBody body;
            for (int j = 0; j < PhysicsObjectsList.Count; j++)
            {
                body = PhysicsObjectsList[j].RigidBody;
                // Each body's TimeStepMultiplier scales the shared dt, so bodies can run faster or
                // slower than the engine step.
                UpdateRigidBody(ref body, dt * body.TimeStepMultiplier);
            }
        }
        #endregion
        #region Collision Detection
        /// <summary>
        /// Resolves the collision between two physics objects based on impact momentum
        /// </summary>
        private bool ImpactMomentumBodyToBody(ref PhysicsObject physicsObject0, ref PhysicsObject physicsObject1, float dt)
        {
            List<Vector3> impactPoints, impactNormals;
            Vector3 bodyDistance;
            // CollidesWith fills the impact points and normals only when the two shapes touch.
            if (physicsObject0.CollisionData.CollidesWith(physicsObject1.CollisionData, out impactPoints, out impactNormals, out bodyDistance))
            {
                // Perform impact momentum on both bodies to resolve the collision
                physicsObject0.RigidBody.CollisionMomentum(
                    physicsObject1.RigidBody,
                    ref physicsObject1.BodyCoordinates.LocalX,
                    impactPoints,
                    coefficientOfRestitution
                );
                // Same response with roles swapped, so both bodies react to the shared impact
                // points.
                physicsObject1.RigidBody.CollisionMomentum(
                    physicsObject0.RigidBody,
                    ref physicsObject0.BodyCoordinates.LocalX,
                    impactPoints,
                    coefficientOfRestitution
                );
                // Both lists are emptied once the two responses have used them.
                impactPoints.Clear();
                impactNormals.Clear();

                impactPoints = null;
                impactNormals = null;
                return true;
            }
            return false;
        }
        /// <summary>
        /// This method resolves collisions between all physics objects based on impact momentum
        /// </summary>
        public void UpdateImpactMomentum(float dt)
        {
            PhysicsObject physicsObject0, physicsObject1;
            for (int i = 0; i < this.PhysicsObjectsList.Count; i++)
            {
                physicsObject0 = this.PhysicsObjectsList[i];
                // Starting at i + 1 tests each unordered pair once and never an object against
                // itself; 4 objects give 6 tests.
                for (int j = i + 1; j < this.PhysicsObjectsList.Count; j++)
                {
                    physicsObject1 = this.PhysicsObjectsList[j];
                    // Check if both physics bodies are colliding
                    this.ImpactMomentumBodyToBody(ref physicsObject0, ref physicsObject1, dt);
                }
            }
        }
        #endregion
    }
}
