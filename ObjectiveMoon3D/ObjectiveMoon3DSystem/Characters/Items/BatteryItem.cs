/*
 * Pickup that, on contact, plays a sound, refills the player's battery up to a cap of 50 and adds
 * 10 to the game timer.
 */
using Microsoft.Xna.Framework;
using IxveRix.GameSystem;
using IxveRix.Graphics;
using IxveRix.Physics;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Items
{
    class BatteryItem : AreaItem
    {
        public BatteryItem(Vector3 position, Vector3 rotation, Vector3 scales)
            : base("BatteryItem", 25, 2, position, rotation, scales, Vector3.One, true)
        {
            rotationFactor = -1.0f;
            if (ParticleSystemsList != null)
            {
                // When the item has particle systems, the first colour of the first one is tinted
                // blue.
                ParticleSystemsList[0].Settings.Colors[0] = Microsoft.Xna.Framework.Graphics.Color.Blue;
            }
        }

        public override void AffectPlayer(ref MainCharacter player)
        {
            GameEngine.SoundEngine.Play("battery_item");

            // For example, a battery of 30 becomes 80 and is then clamped to 50.
            player.Battery += 50;
            if (player.Battery > 50) { player.Battery = 50; }

            GameEngine.GameTimer.CurrentTime += 10;

            base.AffectPlayer(ref player);
        }
    }
}
