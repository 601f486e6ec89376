/*
 * Defines an area enemy, built from fixed base arguments plus its position, rotation and scales.
 * Its only added behaviour is damage: every AffectPlayer call subtracts 25 from the player's
 * health and then runs the base handling.
 */
using IxveRix.GameHelpers;
using IxveRix;
using IxveRix.Graphics.ParticleSystem;
using Microsoft.Xna.Framework;
using IxveRix.GameSystem;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies
{
    class DoorBeamEnemy : AreaEnemy
    {
        public DoorBeamEnemy(Vector3 position, Vector3 rotation, Vector3 scales, Vector3 scalesParent)
            : base("Door Beam Enemy", 26, 10, position, rotation, scales, scalesParent, true)
        {
        }

        public override void AffectPlayer(MainCharacter player)
        {
            player.Health -= 25;
            base.AffectPlayer(player);
        }
    }
}
