/*
 * Area enemy with a fixed name, fixed model indices and collision data; its only behaviour is to
 * set aimCollided when a collision reaches BehaveToCollision.
 */
namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies
{
    class RotatingLasersAimEnemy : AreaEnemy
    {
        public bool aimCollided;

        public RotatingLasersAimEnemy(Microsoft.Xna.Framework.Vector3 position, Microsoft.Xna.Framework.Vector3 rotation, Microsoft.Xna.Framework.Vector3 scales, Microsoft.Xna.Framework.Vector3 scalesParent)
            : base("Rotating Lasers Aim Enemy", 26, 22, position, rotation, scales, scalesParent, true)
        {
            aimCollided = false;
        }

        public override void AffectPlayer(MainCharacter player)
        {
            base.AffectPlayer(player);
        }

        /// <summary>
        /// Nothing in this class sets aimCollided back to false.
        /// </summary>
        public override void BehaveToCollision()
        {
            aimCollided = true;
        }
    }
}
