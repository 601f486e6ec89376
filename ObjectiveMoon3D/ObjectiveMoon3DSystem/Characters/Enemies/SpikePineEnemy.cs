/*
 * Enemy whose touch drops the player's health straight to zero, and whose collisions only set a
 * flag.
 */
using Microsoft.Xna.Framework;
using IxveRix.GameHelpers;
using GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies
{
    internal class SpikePineEnemy : AreaEnemy
    {
        public bool spineCollided;

        public SpikePineEnemy(Vector3 position, Vector3 rotation, Vector3 scales, Vector3 scalesParent)
            :
            base(
                "Spike Pine Enemy", 26, 5, position, rotation, scales, scalesParent, true
                )
        {
            spineCollided = false;
        }

        public override void UpdateAI(float dt)
        {
            base.UpdateAI(dt);
        }
        public override void AffectPlayer(MainCharacter player) 
        {
            // Zeroed before the base handler runs, so that handler sees zero health.
            player.Health = 0;
            base.AffectPlayer(player);
        }
        public override void BehaveToCollision()
        {
            // The base collision behaviour is not called; this flag is never cleared in this
            // class.
            spineCollided = true;
        }
    }
}
