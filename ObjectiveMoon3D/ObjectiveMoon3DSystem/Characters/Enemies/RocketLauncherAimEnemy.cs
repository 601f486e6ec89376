/*
 * An area enemy that only records being hit. BehaveToCollision raises aimCollided and nothing in
 * this class lowers it, while AffectPlayer is left empty, so contact does nothing to the player
 * here.
 */
using IxveRix;
using IxveRix.Physics;
using IxveRix.Graphics.ParticleSystem;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies
{
    class RocketLauncherAimEnemy : AreaEnemy
    {
        /// <summary>
        /// Public, so code outside the class can read or reset it; the constructor starts it at
        /// false.
        /// </summary>
        public bool aimCollided;

        public RocketLauncherAimEnemy(
            Vector3 position,
            Vector3 rotation,
            Vector3 scales,
            Vector3 scalesParent)
            : base("Rocket Launcher Aim Enemy",
            (int)OM3DDrawingOrder.ENEMY,
            (int)OM3DUpdatingOrder.ROCKET_LAUNCHER_AIM_ENEMY,
            position,
            rotation,
            scales,
            scalesParent,
            true)
        {
            aimCollided = false;
       
            return;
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
