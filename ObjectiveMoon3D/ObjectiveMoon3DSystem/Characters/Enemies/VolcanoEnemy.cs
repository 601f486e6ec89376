using Microsoft.Xna.Framework;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies
{
    internal class VolcanoEnemy : AreaEnemy
    {
        //Constructor
        public VolcanoEnemy(Vector3 position, Vector3 rotation, Vector3 scales)
            :base("VolcanoEnemy", 26, 0, position, rotation, scales, Vector3.One, true)
        {
        }

        //Player must be affected when it is near the enemy
        public override void AffectPlayer(MainCharacter player)
        {
            player.Health = 0;
            base.AffectPlayer(player);
        }
    }
}
