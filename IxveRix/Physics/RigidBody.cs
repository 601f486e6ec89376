using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace IxveRix.Physics
{
    public class RigidBody
    {
        /// <summary>
        /// Mass of this object
        /// </summary>
        public float Mass;

        /// <summary>
        /// Boolean telling whether this object should be affected by gravity, if set to true
        /// </summary>
        public bool AffectedByGravity;

        /// <summary>
        /// Position of this object
        /// </summary>
        public Vector3 Position;

        /// <summary>
        /// Velocity of this object
        /// </summary>
        public Vector3 Velocity;

        /// <summary>
        /// The speed of this object i.e. the magnitude of its native velocity vector
        /// </summary>
        public float Speed;

        /// <summary>
        /// Acceleration of this object
        /// </summary>
        internal Vector3 accleration;
        
        /// <summary>
        /// Angular velocity of this object
        /// </summary>
        public Vector3 AngularVelocity;

        /// <summary>
        /// The rotation speed of this object i.e. the magnitude of its native angular velocity vector
        /// </summary>
        public float AngularSpeed;

        /// <summary>
        /// Angular acceleration of this object
        /// </summary>
        public Vector3 AngularAccleration;
        
        /// <summary>
        /// Shape of this object
        /// </summary>
        internal RigidBodyShape shape;
        
        /// <summary>
        /// Moment of inertia (scalar) (resistance to change in angular velocity) of this object
        /// </summary>
        internal float momentOfInertia;

        /// <summary>
        /// A list of impulse forces applied on this object
        /// </summary>
        internal List<Force> impulseForces;

        /// <summary>
        /// Velocity, stored during previous frame
        /// </summary>
        public Vector3 VelocityPrev;

        /// <summary>
        /// Angular velocity, stored during previous frame
        /// </summary>
        public Vector3 AngularVelocityPrev;

        /// <summary>
        /// Applies friction to the rotational motion of the object
        /// </summary>
        public float AngularFriction;

        /// <summary>
        /// The initial position of this object
        /// </summary>
        public Vector3 InitialPosition;

        /// <summary>
        /// The initial velocity of this object
        /// </summary>
        public Vector3 InitialVelocity;

        /// <summary>
        /// The initial rotational velocity of this object
        /// </summary>
        public Vector3 InitialAngularVelocity;

        /// <summary>
        /// Timestep multiplier (typically 1) to help alter the speed of physical movement of the object
        /// </summary>
        public float TimeStepMultiplier;


        /// <summary>
        /// A constructor for the RigidBody class
        /// </summary>
        /// <param name="initialPosition">Initial position vector of the object</param>
        /// <param name="initialVelocity">Initial velocity vector of the object</param>
        /// <param name="initialAngularVelocity">Initial angular velocity vector of the object</param>
        /// <param name="bodyShape">Shape of this rigid body</param>
        /// <param name="bodyRadius">Radius of this rigid body</param>
        public RigidBody(Vector3 initialPosition, Vector3 initialVelocity, Vector3 initialAngularVelocity, RigidBodyShape bodyShape, float bodyRadius)
        {
            this.AffectedByGravity = true;
            this.Position = initialPosition;
            this.InitialPosition = initialPosition;
            this.Velocity = initialVelocity;
            this.InitialVelocity = initialVelocity;
            this.accleration = Vector3.Zero;
            this.AngularVelocity = initialAngularVelocity;
            this.InitialAngularVelocity = initialAngularVelocity;
            this.AngularAccleration = Vector3.Zero;
            this.AngularFriction = 1.0f;

            this.impulseForces = new List<Force>(5);

            this.shape = bodyShape;

            this.TimeStepMultiplier = 1.0f;

            //compute the mass and moment of inertia, scalar version
            ComputePropertiesAccordingToScale(bodyRadius); 
        }

        /// <summary>
        /// Release resources held by this object
        /// </summary>
        internal void Dispose()
        {
            if (this.impulseForces != null)
            {
                this.impulseForces.Clear();
                this.impulseForces = null;
            }
        }
        
        /// <summary>
        /// Resets the original properties of this object by providing the initial position, velocity, and angular velocity
        /// </summary>
        /// <param name="initialPosition">The initial position the object should revert to</param>
        /// <param name="initialVelocity">The initial velocity the object should revert to</param>
        /// <param name="initialAngularVelocity">The initial angular velocity the object should revert to</param>
        public void Reset(ref Vector3 initialPosition, ref Vector3 initialVelocity, ref Vector3 initialAngularVelocity)
        {
            this.Position = initialPosition;
            this.Velocity = initialVelocity;
            this.accleration = Vector3.Zero;
            this.AngularVelocity = initialAngularVelocity;
            this.AngularAccleration = Vector3.Zero;

            //clear all impulse forces applied on this object
            this.impulseForces.Clear();
        }

        /// <summary>
        /// Resets the original properties of this object
        /// </summary>
        public void Reset()
        {
            this.Reset(ref this.InitialPosition, ref this.InitialVelocity, ref this.InitialAngularVelocity);
        }

        /// <summary>
        /// Calculates mass and momentOfInertia of an object according to its size i.e. its scale
        /// </summary>
        /// <param name="bodyRadius"></param>
        private void ComputePropertiesAccordingToScale(float bodyRadius)
        {
            this.Mass /* kg */= bodyRadius / 7.0f;
            if (this.Mass < 1.0f) this.Mass = 1.0f;

            switch (this.shape)
            {
                case RigidBodyShape.SPHERICAL:
                    //I = (2 / 5) * m * r^2
                    this.momentOfInertia /* kgm^2 */ = 0.4f * this.Mass * (float)Math.Pow((double)bodyRadius, 2);
                    break;
                case RigidBodyShape.CYLINDRICAL:
                    this.momentOfInertia /* kgm^2 */ = this.Mass * (float)Math.Pow((double)bodyRadius, 2);
                    break;
                case RigidBodyShape.CUBE:
                    this.momentOfInertia /* kgm^2 */ = this.Mass * (float)Math.Pow((double)bodyRadius, 2) / 6.0f;
                    break;
            }

            if (this.momentOfInertia /* kgm^2 */< 800.0f)
                this.momentOfInertia /* kgm^2 */ = 800.0f /* kgm^2 */;
        }

        /// <summary>
        /// Adds an impulse force to the motion of an object
        /// </summary>
        /// <param name="force">The Force structure holding the details of the force</param>
        /// <seealso cref="Force"/>
        public void ApplyImpulseForce(Force force)
        {
            impulseForces.Add(force);  
        }

        /// <summary>
        /// Calculates the post-collision details of the objects that collided with it
        /// </summary>
        /// <param name="interPtList">Intersection point between this object and another one</param>
        /// <param name="normal1List">Normal at the intersection point of this object</param>
        /// <param name="averageNormal">Average normal value to determines the collision type</param>
        public void CollisionResponse(List<Vector3> interPtList, List<Vector3> normal1List, ref Vector3 averageNormal)
        {
            //collision response for plane collision.
            
            //store current velocity and angular velocity as previous velocity and angular velocity
            this.VelocityPrev = this.Velocity;
            this.AngularVelocityPrev = this.AngularVelocity;

            if (averageNormal.Length() > 0.0f)
                Vector3.Normalize(ref averageNormal, out averageNormal);

            #region add exerted force after collision (central positon)
            if (this.Speed > 0.0f)
            {
                //calculate reflection vector - incidentVector - 2 * dotproduct(incvec, 
                //surnormal) * surnormal - use the object's velocity as the incident vector
                Vector3 reflectionVector;
                float dotProduct;
                Vector3.Dot(ref this.Velocity, ref averageNormal, out dotProduct);
                Vector3 normal;
                Vector3.Multiply(ref averageNormal, dotProduct * 2.0f, out normal);
                Vector3.Subtract(ref this.Velocity, ref normal, out reflectionVector);
                Vector3.Normalize(ref reflectionVector, out reflectionVector);

                //apply impulse force at clsn pos (gCm*) in direction of clsn normal - 
                //direction, vector and magnitude, floats
                this.impulseForces.Add(new Force(this.Position, reflectionVector, this.Speed * 3.0f * this.Mass * this.Mass));

                //apply impulse force opposing gravity vector
                this.impulseForces.Add(new Force(this.Position, averageNormal, this.Speed * 3.0f * this.Mass * this.Mass));
                #endregion
            }

            #region add exerted force after collision (contact-points positon)
            for (int i = 0; i < interPtList.Count; i++)
            {
                //apply a twisting force at edges of collision in the direction of the 
                //rotational motion of object(i.e. in angular velocity direction)
                this.impulseForces.Add(new Force(interPtList[i], averageNormal, (this.AngularSpeed) * 700.0f * this.Mass * this.Mass));

                //apply an slight upward force 
                this.impulseForces.Add(new Force(interPtList[i], averageNormal, (150.0f * this.Mass * this.Mass) / interPtList.Count));
            }
            #endregion
            
            //stop the object's local and angular velocities
            this.Velocity = Vector3.Zero;
            this.AngularVelocity = Vector3.Zero;
        }

        /// <summary>
        /// Calculates the post-collision details of the objects that collided with it
        /// </summary>
        /// <param name="rigidBody">The colliding object</param>
        /// <param name="rigidBodyAngularVelocityDirectionVector">The average normal (all objects collided)</param>
        /// <param name="e">The coeff of restitution -> 1 (perfectly elastic) >=  e > 0 (inelastic)</param>
        /// <param name="interPtList"></param>
        public void CollisionMomentum(RigidBody rigidBody, ref Vector3 rigidBodyAngularVelocityDirectionVector, List<Vector3> interPtList, float e)
        {
            //collision response for body to body collision

            #region add exerted force after collision (central position)
            //calculate final velocity after collision using (m1 * u1 + m2 * u2) / (m1 + m2)
            //u1 and u2 velocities of object1 and 2 and t, and m1 and m2 masses of the objects
            Vector3 velocity_1, velocity_2;
            float m = 1.0f / (this.Mass + rigidBody.Mass);
            Vector3.Multiply(ref rigidBody.Velocity, (e + 1) * rigidBody.Mass, out velocity_1);
            Vector3.Multiply(ref this.Velocity, this.Mass - e * rigidBody.Mass, out velocity_2);
            Vector3 finalVel;
            Vector3.Add(ref velocity_1, ref velocity_2, out finalVel);
            Vector3.Multiply(ref finalVel, m, out finalVel);
            //apply impulse force at clsn pos (gCm) in direction of clsn normal - 
            //direction (vector) and magnitude (float)
            this.impulseForces.Add(new Force(this.Position, finalVel, 6.0f * this.Mass * this.Mass));
            #endregion

            #region add exerted force after collision (contact-points position)
            //rotational movement caused by collision
            int i;
            for (i = 0; i < interPtList.Count; i++)
                this.impulseForces.Add(new Force(interPtList[i], finalVel, 12.0f * this.Mass * this.Mass));

            float avgAngvelZ = 
                (
                    ((e + 1) * rigidBody.Mass) * rigidBody.AngularVelocity.Z + 
                    this.AngularVelocity.Z * (this.Mass - e * rigidBody.Mass)
                )
                    * m;
            for (i = 0; i < interPtList.Count; i++)
                this.impulseForces.Add(new Force(interPtList[i], rigidBodyAngularVelocityDirectionVector, avgAngvelZ * 500.0f * this.Mass * this.Mass));
            #endregion
        }
    }
}
