/*
 * Defines an area enemy that does nothing to the player on contact. When a collision is reported,
 * it latches a public flag that other code can poll through aimCollided.
 */
#region Using Statements
using IxveRix;
using IxveRix.GameSystem;
using IxveRix.Physics;
using IxveRix.GameHelpers;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

using IxveRix.Graphics.ParticleSystem;
using IxveRix.Graphics.ParticleSystem.CustomParticleSystems;
#endregion

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies
{
    class RotatingDetectorAimEnemy : AreaEnemy
    {
        /// <summary>
        /// Starts false and is only ever set to true here; this class never resets it.
        /// </summary>
        public bool aimCollided;

        public RotatingDetectorAimEnemy(Vector3 position, Vector3 rotation, Vector3 scales, Vector3 scalesParent)
            : base("Rotating Detector Aim Enemy", 26, 16, position, rotation, scales, scalesParent, true)
        {
            aimCollided = false;
        }

        /// <summary>
        /// Empty override, so contact applies no effect and the base AffectPlayer is never reached.
        /// </summary>
        public override void AffectPlayer(MainCharacter player)
        {
        }

        public override void BehaveToCollision()
        {
            aimCollided = true;
        }


    }
}
