/*
 * Defines a pickup that pauses the game timer. It spins with a rotation factor of 1 and tints its
 * first particle system dark orange. On contact it plays a sound, pauses GameTimer and sets the
 * player's TimeToPause to 15, then runs the base AffectPlayer.
 */
#region Using Statements

using IxveRix;
using IxveRix.GameSystem;
using IxveRix.Physics;
using IxveRix.Graphics.ParticleSystem;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

#endregion

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Items
{
    class PauseItem : AreaItem
    {
        public PauseItem(Vector3 position, Vector3 rotation, Vector3 scales) :
            base("PauseItem", 25, 6, position, rotation, scales, Vector3.One, true)
        {
            rotationFactor = 1.0f;

            // change the default color of the first particle system
            if (ParticleSystemsList != null)
            {
                // Only the first color of the first particle system changes.
                ParticleSystemsList[0].Settings.Colors[0] = Color.DarkOrange;
            }
        }

        public override void AffectPlayer(ref MainCharacter player)
        {
            GameEngine.SoundEngine.Play("pause_item");
            GameEngine.GameTimer.Pause();
            // Set before the base call, so the base handling already sees the pause value.
            player.TimeToPause = 15;

            base.AffectPlayer(ref player);
        }
    }
}
