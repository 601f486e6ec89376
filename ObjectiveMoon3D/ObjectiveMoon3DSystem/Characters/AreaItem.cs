using IxveRix;
using Microsoft.Xna.Framework;
using IxveRix.Physics;
using IxveRix.Graphics;
using IxveRix.GameSystem;
using IxveRix.GameHelpers;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters
{
    /// <summary>
    /// This class represents a class of items that when the player collides with them, something happens
    /// </summary>
    public class AreaItem : IxveRix.GameObject
    {
        public bool Active;
        protected float rotationFactor;

        public AreaItem(string name, int loaderIndex, int modelIndex,
            Vector3 position, Vector3 rotation, Vector3 scales, Vector3 scalesParent,
            bool hasCollisionData)
            : base(name, loaderIndex, modelIndex, position, rotation, scales, scalesParent, hasCollisionData)
        {
            Active = true;

            //Activate a particle system used for the nitro item
            //The particle system is only turned on updated on the AffectPlayer functions
            AddParticleSystem(new PSOmni(false, true, 75, Vector3.Zero));
            ParticleSystemsList[0].Settings.EmitPosition = position + BodyCoordinates.LocalY * 25;
        }

        public override void ResetForNextLevel()
        {
            base.ResetForNextLevel();
            this.Active = true;
            //Turns off particle systems set to Run=True, and update by the game engine
            if(ParticleSystemsList !=  null)
            {
                ParticleSystemsList[0].RunOnce = false;
                ParticleSystemsList[0].UpdateByGraphicsEngine = false;
            }
        }

        public override void UpdateAI(float dt)
        {
            if(ParticleSystemsList != null)
                MathGeometry.RotatePointAroundPositionedAxisBy(ref ParticleSystemsList[0].Settings.EmitPosition, ref BodyCoordinates.AxisZ, ref position, 180 * dt * rotationFactor); //notice the particle are properly rotated

            if (rotationFactor != 0)
            {
                RotateAroundAxisBy(ref BodyCoordinates.LocalY, 60 * dt * rotationFactor);
            }
            base.UpdateAI(dt);
        }

        /// <summary>
        /// Affect a player with speed or time something
        /// This function should be overriden
        /// </summary>
        /// <param name="player"></param>
        public virtual void AffectPlayer(ref MainCharacter player)
        {
            //Turns on the particle systems used for the nitro
            if (ParticleSystemsList != null)
                ParticleSystemsList[0].UpdateByGraphicsEngine = true;
        }
    }
}
