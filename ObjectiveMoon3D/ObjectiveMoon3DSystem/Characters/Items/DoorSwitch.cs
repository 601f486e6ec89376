/*
 * Acts as a switch item: when the player touches it, it plays a sound, switches to model 8, drops
 * its collision data and sets its linked door's beamONTime to zero. The original collision data is
 * kept at construction so Dispose and ResetForNextLevel can put it back.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using IxveRix.Collision;
using IxveRix.GameHelpers;
using IxveRix.GameSystem;
using IxveRix.Graphics;
using IxveRix.Physics;
using GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Items
{
    class DoorSwitch : AreaItem
    {
        /// <summary>
        /// This stores the collison data of the door switch
        /// </summary>
        CollisionData storedCollisionData;

        /// <summary>
        /// The associated laser beam emitting door of this door switch
        /// </summary>
        public DoorEnemy door;

        public DoorSwitch(Vector3 position, Vector3 rotation, Vector3 scales)
            : base("DoorSwitch", 25, 7, position, rotation, scales, Vector3.One, true)
        {
            rotationFactor = 0.0f;
            if (ParticleSystemsList != null)
            {
                // The particle system is taken out of the engine's shared list before it is
                // disposed, so the engine no longer holds it.
                GameEngine.GraphicsEngine.ParticleSystems.Remove(ParticleSystemsList[0]);
                ParticleSystemsList[0].Dispose(); ParticleSystemsList[0] = null;
                ParticleSystemsList = null;
            }
            storedCollisionData = CollisionData;
        }

        public override void Dispose()
        {
            this.CollisionData = storedCollisionData;
            storedCollisionData = null;
            door = null;
            base.Dispose();
        }

        public override void ResetForNextLevel()
        {
            // Model 7 is the one the constructor passes to the base; AffectPlayer switches to 8.
            ModelIndex = 7;
            this.CollisionData = storedCollisionData;
            base.ResetForNextLevel();
        }

        public override void AffectPlayer(ref MainCharacter player)
        {
            GameEngine.SoundEngine.Play("doorswitch_item");

            ModelIndex = 8;
            // Area keeps a DoorSwitch active after a hit, so it stays drawn; only its collision
            // data is cleared until the next reset.
            this.CollisionData = null;
            door.beamONTime = 0.0f;

            base.AffectPlayer(ref player);
        }
    }
}
