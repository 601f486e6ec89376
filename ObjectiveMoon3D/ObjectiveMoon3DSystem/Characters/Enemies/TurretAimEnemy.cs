/*
 * Defines an area enemy that deals no damage. AffectPlayer is empty and skips the base handling,
 * and a collision reported through BehaveToCollision only sets the public aimCollided flag, which
 * starts false and is not cleared here.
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
    class TurretAimEnemy: AreaEnemy
    {
        public bool aimCollided;

        public TurretAimEnemy(Vector3 position, Vector3 rotation, Vector3 scales, Vector3 scalesParent)
            : base("Turret Aim Enemy", 26, 7, position, rotation, scales, scalesParent, true)
        {
            this.aimCollided = false;
        }

        public override void AffectPlayer(MainCharacter player)
        {
           
        }
        public override void BehaveToCollision()
        {
            this.aimCollided = true;
        }
    }
}
