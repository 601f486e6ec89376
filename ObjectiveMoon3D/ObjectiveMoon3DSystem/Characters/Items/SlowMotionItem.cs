/*
 * Defines a pickup that plays a sound and switches on the player's slow motion when applied to
 * them, then runs the base area-item handling. Its constructor fixes the model, id and radius and
 * tints the first particle color green.
 */
using static IxveRix.GameSystem.GameEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Items
{
    class SlowMotionItem : AreaItem
    {
        public SlowMotionItem(Vector3 position, Vector3 rotation, Vector3 scales)
            : base("SlowMotionItem",                  // Model 
                   25,                                 // ModelId
                   9,                                 // ModelRadius
                   position,                          // Position
                   rotation,                          // Rotation
                   scales,                            // Scales
                   Vector3.One,                       // Absolute Scales
                   true)                              // Is Affected By Light
        {
            rotationFactor = 1;

            // Tints only when the base constructor built a particle list; the first system must
            // have at least one color.
            if (ParticleSystemsList != null)
                ParticleSystemsList[0].Settings.Colors[0] = Color.Green;
        }

        public override void AffectPlayer(ref MainCharacter player)
        {
            SoundEngine.Play("slowmotion_item");

            // Slow motion starts before the base handling runs.
            player.ActivateSlowMotion();
            base.AffectPlayer(ref player);
        }
    }
}
