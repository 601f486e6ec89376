/*
 * Keeps a ship part's effects attached to it as it moves. The constructor adds a one-shot fire
 * particle system, and each AI update moves that emitter and any attached light to follow the
 * body's position and axes before running the base update.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using IxveRix.Physics;
using IxveRix.GameHelpers;
using IxveRix.Graphics;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters
{
    public class ShipPart : OM3DPhysicsObject
    {
        public Light light;            

        public ShipPart(string name, int loaderIndex, int modelIndex, Vector3 position, Vector3 rotation, Vector3 scales, Vector3 scalesParent,
                                            Vector3 initialVelocity, Vector3 initialAngularVelocity, RigidBodyShape bodyShape, bool hasCollisionData, bool addSparksPS)
            : base(name, loaderIndex, modelIndex, position, rotation, scales, scalesParent, initialVelocity, initialAngularVelocity, bodyShape, hasCollisionData, addSparksPS)
        {
            base.AddParticleSystem(new PSFire(false, true, 50, Vector3.Zero));
            // Index 1 is taken to be the fire system added just above, which holds only if exactly
            // one system is already in the list.
            ParticleSystemsList[1].RunOnce = true;
        }

        public override void UpdateAI(float dt)
        {
            Vector3.Multiply(ref BodyCoordinates.AxisY, 5, out ParticleSystemsList[1].Settings.EmitPosition);
            // The emitter sits five units behind the body along AxisY: position (10,0,0) with
            // AxisY (0,1,0) gives (10,-5,0).
            Vector3.Subtract(ref position, ref ParticleSystemsList[1].Settings.EmitPosition, out ParticleSystemsList[1].Settings.EmitPosition);

            if (light != null)
            {
                if (light.Type == LightType.SPOTLIGHT)
                {
                    // A spotlight is placed 25 units ahead along LocalY and aimed along that same
                    // axis.
                    Vector3.Multiply(ref BodyCoordinates.LocalY, 25, out light.Position);
                    Vector3.Add(ref position, ref light.Position, out light.Position);
                    light.Direction = BodyCoordinates.LocalY;
                }
                else
                {
                    light.Position = position;
                    // Other light types follow X and Y but stay at a fixed height of 30.
                    light.Position.Z = 30;
                }
            }
            base.UpdateAI(dt);            
        }

        public override void Dispose()
        {
            light = null;
            base.Dispose();
        }
    }
}
